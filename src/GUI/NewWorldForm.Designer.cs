namespace CapstoneProject.GUI
{
	partial class NewWorldForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lengthLabel = new System.Windows.Forms.Label();
			this.lengthTextBox = new System.Windows.Forms.TextBox();
			this.heightLabel = new System.Windows.Forms.Label();
			this.heightTextBox = new System.Windows.Forms.TextBox();
			this.bandsLabel = new System.Windows.Forms.Label();
			this.bandsTextBox = new System.Windows.Forms.TextBox();
			this.membersLabel = new System.Windows.Forms.Label();
			this.membersTextBox = new System.Windows.Forms.TextBox();
			this.startButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lengthLabel
			// 
			this.lengthLabel.AutoSize = true;
			this.lengthLabel.Location = new System.Drawing.Point(40, 40);
			this.lengthLabel.Name = "lengthLabel";
			this.lengthLabel.Text = "Length (1 to 21)";
			// 
			// lengthTextBox
			// 
			this.lengthTextBox.Location = new System.Drawing.Point(220, 37);
			this.lengthTextBox.Name = "lengthTextBox";
			this.lengthTextBox.Size = new System.Drawing.Size(120, 20);
			this.lengthTextBox.TabIndex = 0;
			this.lengthTextBox.Text = "9";
			// 
			// heightLabel
			// 
			this.heightLabel.AutoSize = true;
			this.heightLabel.Location = new System.Drawing.Point(40, 80);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Text = "Height (1 to 21)";
			// 
			// heightTextBox
			// 
			this.heightTextBox.Location = new System.Drawing.Point(220, 77);
			this.heightTextBox.Name = "heightTextBox";
			this.heightTextBox.Size = new System.Drawing.Size(120, 20);
			this.heightTextBox.TabIndex = 1;
			this.heightTextBox.Text = "9";
			// 
			// bandsLabel
			// 
			this.bandsLabel.AutoSize = true;
			this.bandsLabel.Location = new System.Drawing.Point(40, 120);
			this.bandsLabel.Name = "bandsLabel";
			this.bandsLabel.Text = "Number of Bands";
			// 
			// bandsTextBox
			// 
			this.bandsTextBox.Location = new System.Drawing.Point(220, 117);
			this.bandsTextBox.Name = "bandsTextBox";
			this.bandsTextBox.Size = new System.Drawing.Size(120, 20);
			this.bandsTextBox.TabIndex = 2;
			this.bandsTextBox.Text = "3";
			// 
			// membersLabel
			// 
			this.membersLabel.AutoSize = true;
			this.membersLabel.Location = new System.Drawing.Point(40, 160);
			this.membersLabel.Name = "membersLabel";
			this.membersLabel.Text = "Starting Members";
			// 
			// membersTextBox
			// 
			this.membersTextBox.Location = new System.Drawing.Point(220, 157);
			this.membersTextBox.Name = "membersTextBox";
			this.membersTextBox.Size = new System.Drawing.Size(120, 20);
			this.membersTextBox.TabIndex = 3;
			this.membersTextBox.Text = "20";
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(40, 210);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(300, 48);
			this.startButton.TabIndex = 4;
			this.startButton.Text = "Start New Simulation";
			this.startButton.UseVisualStyleBackColor = true;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// NewWorldForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1240, 640);
			this.Controls.Add(this.lengthLabel);
			this.Controls.Add(this.lengthTextBox);
			this.Controls.Add(this.heightLabel);
			this.Controls.Add(this.heightTextBox);
			this.Controls.Add(this.bandsLabel);
			this.Controls.Add(this.bandsTextBox);
			this.Controls.Add(this.membersLabel);
			this.Controls.Add(this.membersTextBox);
			this.Controls.Add(this.startButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "NewWorldForm";
			this.Text = "New World";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lengthLabel;
		private System.Windows.Forms.TextBox lengthTextBox;
		private System.Windows.Forms.Label heightLabel;
		private System.Windows.Forms.TextBox heightTextBox;
		private System.Windows.Forms.Label bandsLabel;
		private System.Windows.Forms.TextBox bandsTextBox;
		private System.Windows.Forms.Label membersLabel;
		private System.Windows.Forms.TextBox membersTextBox;
		private System.Windows.Forms.Button startButton;
	}
}
