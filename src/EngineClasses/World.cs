/*
 * Builds the simulation grid, splits it into three vertical habitat strips, scatters the starting
 * bands and drives each time step. A step first reseeds emptied prey and barley from nearby
 * stocked cells, then grows, rescores and clears every cell, and then moves and runs each existing
 * band. Bands born or removed during that loop are only queued, through addBand and removeBand,
 * and merged afterwards, so bands never changes while it is being enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CapstoneProject.EngineClasses
{
	//holds cells, habitats, and bands
	//calls timeStep for all bands
	class World
	{
		private int length;
		private int height;
		private Cell[,] cells;
		private Habitat[] habitats;
		public Habitat[] Habitats { get { return habitats; } }
		public Cell[,] Cells { get { return cells; } }
		private List<Band> bands;
		public List<Band> Bands { get { return bands; } }
		/// <summary>
		/// Queues for bands born or removed during a step; changing bands inside its own foreach
		/// would throw, so changes wait until that loop ends.
		/// </summary>
		List<Band> newBands;
		List<Band> deadBands;
		/// <summary>
		/// Totals are folded in from each band only when it is queued for removal, so living bands
		/// add nothing yet.
		/// </summary>
		private int totalDeaths = 0;
		public int TotalDeaths { get { return totalDeaths; } }
		private int totalBirths = 0;
		public int TotalBirths { get { return totalBirths; } }

		/// <summary>
		/// Defaults for the two shorter constructors; the four-argument one overwrites both before
		/// placing bands.
		/// </summary>
		private int initialBands = 3;
		private int initialBandSize = 20;

		public World()
		{
			Habitat lush = new Habitat(this, "Lush", 2400, 180000, 0);
			Habitat medium = new Habitat(this, "Medium", 1620, 120000, 0);
			Habitat desert = new Habitat(this, "Desert", 780, 60000, 0);
			habitats = new Habitat[] { lush, medium, desert };

			length = 9;
			height = 9;

			cells = new Cell[length, height];

			createCells();

			bands = new List<Band>();
			placeInitialBands();

			newBands = new List<Band>();
			deadBands = new List<Band>();
		}

		public World(int worldLength, int worldHeight)//length of cell[length][height]
		{
			Habitat lush = new Habitat(this, "Lush", 2400, 180000, 0);
			Habitat medium = new Habitat(this, "Medium", 1620, 120000, 0);
			Habitat desert = new Habitat(this, "Desert", 780, 60000, 0);
			habitats = new Habitat[] { lush, medium, desert };

			length = worldLength;
			height = worldHeight;

			cells = new Cell[length, height];

			createCells();

			bands = new List<Band>();
			placeInitialBands();

			newBands = new List<Band>();
			deadBands = new List<Band>();
		}

		public World(int worldLength, int worldHeight, int initialBands, int startingMembers)
		{
			Habitat lush = new Habitat(this, "Lush", 2400, 180000, 0);
			Habitat medium = new Habitat(this, "Medium", 1620, 120000, 0);
			Habitat desert = new Habitat(this, "Desert", 780, 60000, 0);
			habitats = new Habitat[] { lush, medium, desert };

			length = worldLength;
			height = worldHeight;

			cells = new Cell[length, height];

			createCells();

			// Must be set before placeInitialBands, which reads both fields.
			this.initialBands = initialBands;
			initialBandSize = startingMembers;

			bands = new List<Band>();
			placeInitialBands();

			newBands = new List<Band>();
			deadBands = new List<Band>();
		}

		//cells is [length][height]
		private void createCells()
		{
			//1/3 of length
			int oneThirdLength = Convert.ToInt32(Math.Ceiling(length / (decimal)3));//for 9x9 grid, cells 0-2 in length are first resource

			//calculate 2/3 of length with the extra added from the 1/3 calculation
			int remainingAfterFirstThirdLength = length - oneThirdLength;//9x9 -> 9-3 = 6, so remaining = 6

			// For length 10 this gives 4 and 4+3 = 7, so lush is columns 0-3, medium 4-6 and
			// desert 7-9; for length 2 it gives 1 and 2, leaving no desert column.
			int twoThirdLength = oneThirdLength + Convert.ToInt32(Math.Ceiling(remainingAfterFirstThirdLength / (decimal)2));//9x9 -> oneThirdLength = 3, remainingAfterFirstThirdLength = 6, so twoThirdLength is 3+3 = 6

			//create cells and fill them with their respective habitat based on x-position
			//vertical split
			for (int x = 0; x < length; x++)
			{
				for (int y = 0; y < height; y++)
				{
					if (x < oneThirdLength)//first 3rd is LUSH
						cells[x, y] = new Cell(x, y, habitats[0]);
					else if (x >= oneThirdLength && x < twoThirdLength)//same for second 3rd
						cells[x, y] = new Cell(x, y, habitats[1]);
					else//last 3rd is DESERT
						cells[x, y] = new Cell(x, y, habitats[2]);
				}
			}
		}

		/// <summary>
		/// Picks random cells and retries occupied ones by decrementing i, so initialBands must not
		/// exceed length*height or the loop never finishes.
		/// </summary>
		private void placeInitialBands()
		{
			Random rng = new Random();
			for (int i = 0; i < initialBands; i++) //place initialBands bands to initialize the world
			{
				int x = rng.Next(0, length);//x position to place the band
				int y = rng.Next(0, height);//y position to place the band
				if (!cells[x, y].Occupied)//if cell is unoccupied, then create band and place in bands/cell
				{
					Band newBand = new Band(initialBandSize, this, cells[x, y]);
					// The band is recorded both in its cell and in bands, keeping the two views in
					// step from the start.
					cells[x, y].addBand(newBand);
					bands.Add(newBand);
				}
				else//if cell was occupied
				{
					//repeat the instruction (ensures all initial bands are placed)
					i--;
				}
			}
		}
		//put a newly born band into the list
		public void addBand(Band band)
		{
			// Only queued here; runTimeStep adds it to bands after the band loop.
			newBands.Add(band);
		}

		//remove a deceased band from the list
		public void removeBand(Band band)
		{
			// Counting happens here, once per call, so removing the same band twice would add its
			// totals twice.
			deadBands.Add(band);
			totalBirths += band.TotalBirths;
			totalDeaths += band.TotalDeaths;
		}

		public void runTimeStep()
		{
			//repopulation code
			Random repop = new Random();
			// Reseeding runs before growth, so a stock reset to viableValue - 1 also grows within
			// this same step.
			foreach (Cell cell in cells)
			{
				//if prey/barley is zero
				if (cell.CellPrey.CurrentValue == 0)
				{
					//calculate chance
					//pass chance to function
					repopulateCellPrey(cell, repop.Next(0,10));

					//will repopulate only prey and barley, and only if adjacent cells have a full and repopulation is chosen
				}
				if (cell.CellBarley.CurrentValue == 0)
				{
					// Next(0, 10) yields 0 to 9, and repopulate fires when it is below the number
					// of nearby cells at or above viableValue, so 3 such cells give a 3 in 10
					// chance.
					repopulateCellBarley(cell, repop.Next(0, 10));
				}
			}

			//grow all resources
			//called before bands so bands will have the 'current' amount for their calculations
			//recalculate score for everyone at beginning of time step, since these values should only change at beginning of time step or through repopulation
			foreach (Cell cell in cells)
			{
				cell.grow();
				cell.calculateScore();
				// After this loop no cell holds a band, so Occupied is false everywhere until the
				// band loop below.
				cell.removeBand();
			}

			Random rng = new Random();

			//runTimeStep for all bands
			//dont put new bands in here, or you will process that band infinitely
			foreach (Band band in bands)
			{
				//move the band, take its resources, and return its new number of members
				band.moveToBestCell(ref cells);
				band.runTimeStep(rng);
			}
			//add newBands to bands
			foreach (Band band in newBands)
			{
				// Newborn bands are added and moved now, but their own runTimeStep first runs in
				// the next step.
				bands.Add(band);
				band.moveToBestCell(ref cells);
			}
			//after done combing through bands, combine the lists
			//clear newBands
			newBands.Clear();

			//remove deadBands from bands
			foreach (Band band in deadBands)
			{
				// Removal follows the merge, so a band queued as dead in this step is dropped even
				// if it was just born.
				bands.Remove(band);
			}
			//clear deadBands
			deadBands.Clear();
		}


		private void repopulateCellPrey(Cell cell, int chance)
		{
			int adjcellsLeft, adjcellsRight, adjcellsUp, adjcellsDown;
			int viableCellCount = 0;

			//if on left edge
			if (cell.X == 0)
			{
				adjcellsLeft = cell.X;
				adjcellsRight = Math.Min(cell.X + 1, length - 1);//a world one cell wide has no cell to the right
			}
			//if on right edge
			else if (cell.X == length - 1)
			{
				adjcellsLeft = cell.X - 1;
				adjcellsRight = cell.X;
			}
			//else somewhere in the middle
			else
			{
				adjcellsLeft = cell.X - 1;
				adjcellsRight = cell.X + 1;
			}

			//check for top edge
			if (cell.Y == 0)
			{
				adjcellsUp = cell.Y;
				adjcellsDown = Math.Min(cell.Y + 1, height - 1);//a world one cell high has no cell below
			}
			//bottom edge
			else if (cell.Y == height - 1)
			{
				adjcellsUp = cell.Y - 1;
				adjcellsDown = cell.Y;
			}
			//middle
			else
			{
				adjcellsUp = cell.Y - 1;
				adjcellsDown = cell.Y + 1;
			}

			// The clamped bounds give a block of up to 3x3 that includes the cell itself; for cell
			// (0,4) in a 9x9 world it is columns 0-1 and rows 3-5, six cells.
			for (int i = adjcellsLeft; i <= adjcellsRight; i++)
			{
				for (int j = adjcellsUp; j <= adjcellsDown; j++)
				{
					if (cells[i, j].CellPrey.CurrentValue >= cells[i, j].CellPrey.ViableValue)
						viableCellCount++;
				}
			}

			// The count, at most 9, is the threshold for chance, so with no stocked cell in the
			// block the stock never comes back.
			cell.CellPrey.repopulate(viableCellCount, chance);
		}

		/// <summary>
		/// Same neighbourhood test as repopulateCellPrey, applied to barley; the two copies have to
		/// change together.
		/// </summary>
		private void repopulateCellBarley(Cell cell, int chance)
		{
			int adjcellsLeft, adjcellsRight, adjcellsUp, adjcellsDown;
			int viableCellCount = 0;

			//if on left edge
			if (cell.X == 0)
			{
				adjcellsLeft = cell.X;
				adjcellsRight = Math.Min(cell.X + 1, length - 1);//a world one cell wide has no cell to the right
			}
			//if on right edge
			else if (cell.X == length - 1)
			{
				adjcellsLeft = cell.X - 1;
				adjcellsRight = cell.X;
			}
			//else somewhere in the middle
			else
			{
				adjcellsLeft = cell.X - 1;
				adjcellsRight = cell.X + 1;
			}

			//check for top edge
			if (cell.Y == 0)
			{
				adjcellsUp = cell.Y;
				adjcellsDown = Math.Min(cell.Y + 1, height - 1);//a world one cell high has no cell below
			}
			//bottom edge
			else if (cell.Y == height - 1)
			{
				adjcellsUp = cell.Y - 1;
				adjcellsDown = cell.Y;
			}
			//middle
			else
			{
				adjcellsUp = cell.Y - 1;
				adjcellsDown = cell.Y + 1;
			}

			for (int i = adjcellsLeft; i <= adjcellsRight; i++)
			{
				for (int j = adjcellsUp; j <= adjcellsDown; j++)
				{
					if (cells[i, j].CellBarley.CurrentValue >= cells[i, j].CellBarley.ViableValue)
						viableCellCount++;
				}
			}

			cell.CellBarley.repopulate(viableCellCount, chance);
		}

		public bool isFull()
		{
			// Queued newborns count as well because they are not in bands yet; returns true once
			// bands at least equal cells.
			if (newBands.Count + bands.Count >= (length * height))
				return true;
			else
				return false;
		}
	}
}
