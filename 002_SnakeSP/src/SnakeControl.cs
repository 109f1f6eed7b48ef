using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Snake
{
	/// <summary>
	/// The game of Snake on a grid of BlockSize cells: the snake moves one cell a tick, the arrow
	/// keys steer it, food makes it longer, and the edge or its own body ends the game.
	/// </summary>
	public class SnakeControl : System.Windows.Forms.Control
	{
		public event EventHandler GameFinished;

		public int BlockSize { get; set; }
		public Color Head { get; set; }
		public Color Body { get; set; }

		// The snake's cells, head first.
		internal List<Point> cells = new List<Point>();
		internal Point direction;
		internal Point food = new Point(-1, -1);
		private Random random = new Random();
		private Timer timer = new Timer();

		public SnakeControl()
		{
			this.timer.Interval = 200;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}

		/// <summary>
		/// Begins a new game: a snake of three cells heading right, and food on a free cell.
		/// </summary>
		public void Start()
		{
			this.cells.Clear();
			int row = this.Height / this.BlockSize / 2;
			for (int x = 2; x >= 0; x--)
				this.cells.Add(new Point(x, row));
			this.direction = new Point(1, 0);
			PlaceFood();
			this.timer.Enabled = true;
			this.Focus();
			this.Invalidate();
		}

		public int GetLength()
		{
			return this.cells.Count;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			Step();
		}

		/// <summary>
		/// Moves the snake one cell. Leaving the grid or running into the snake ends the game.
		/// </summary>
		internal void Step()
		{
			Point next = new Point(this.cells[0].X + this.direction.X, this.cells[0].Y + this.direction.Y);
			if (next.X < 0 || next.Y < 0 || next.X >= this.Width / this.BlockSize || next.Y >= this.Height / this.BlockSize || this.cells.Contains(next))
			{
				this.timer.Enabled = false;
				if (this.GameFinished != null)
					this.GameFinished(this, EventArgs.Empty);
				return;
			}
			this.cells.Insert(0, next);
			if (next == this.food)
				PlaceFood();
			else
				this.cells.RemoveAt(this.cells.Count - 1);
			this.Invalidate();
		}

		private void PlaceFood()
		{
			List<Point> free = new List<Point>();
			for (int x = 0; x < this.Width / this.BlockSize; x++)
				for (int y = 0; y < this.Height / this.BlockSize; y++)
					if (!this.cells.Contains(new Point(x, y)))
						free.Add(new Point(x, y));
			this.food = free[this.random.Next(free.Count)];
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)
				return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			Point turn;
			switch (e.KeyCode)
			{
				case Keys.Left: turn = new Point(-1, 0); break;
				case Keys.Right: turn = new Point(1, 0); break;
				case Keys.Up: turn = new Point(0, -1); break;
				case Keys.Down: turn = new Point(0, 1); break;
				default: base.OnKeyDown(e); return;
			}
			// The snake can't turn straight back onto the cell behind its head.
			if (this.timer.Enabled && new Point(this.cells[0].X + turn.X, this.cells[0].Y + turn.Y) != this.cells[1])
				this.direction = turn;
			base.OnKeyDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.FillRectangle(brush, this.food.X * this.BlockSize, this.food.Y * this.BlockSize, this.BlockSize, this.BlockSize);
				for (int i = 0; i < this.cells.Count; i++)
				{
					brush.Color = i == 0 ? this.Head : this.Body;
					e.Graphics.FillRectangle(brush, this.cells[i].X * this.BlockSize, this.cells[i].Y * this.BlockSize, this.BlockSize, this.BlockSize);
				}
			}
			base.OnPaint(e);
		}
	}
}
