using System;
using System.Drawing;
using System.Windows.Forms;

namespace CapstoneProject.GUI
{
	/// <summary>
	/// Asks for the size of a new world and its starting bands, and hands a good entry to the
	/// container, which makes the world on the grid screen.
	/// </summary>
	public partial class NewWorldForm : Form
	{
		FormContainer container;

		public NewWorldForm(FormContainer container)
		{
			InitializeComponent();
			this.container = container;
		}

		//read a box as a whole number from min to max; anything else turns the box red, shows a message and gives -1
		private int readValue(TextBox box, string name, int min, int max)
		{
			int value = min - 1;
			try
			{
				value = Convert.ToInt32(box.Text);
			}
			catch (FormatException fe)
			{
				Console.Error.WriteLine(fe);
			}
			catch (OverflowException oe)
			{
				Console.Error.WriteLine(oe);
			}
			if (value < min || value > max)
			{
				box.BackColor = Color.Red;
				MessageBox.Show(name + " must be a whole number from " + min + " to " + max);
				return -1;
			}
			box.BackColor = Color.White;
			return value;
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			//the engine holds the world to 1..21 in each direction
			int length = readValue(lengthTextBox, "Length", 1, 21);
			if (length < 0)
				return;
			int height = readValue(heightTextBox, "Height", 1, 21);
			if (height < 0)
				return;
			//each band needs a cell of its own
			int bands = readValue(bandsTextBox, "Number of Bands", 1, length * height);
			if (bands < 0)
				return;
			int startingMembers = readValue(membersTextBox, "Starting Members", 1, int.MaxValue);
			if (startingMembers < 0)
				return;

			container.newWorld(length, height, bands, startingMembers);
		}
	}
}
