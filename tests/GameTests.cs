/*
 * Exercises the game: KeyedSnake fixes SnakeControl to a 20 by 20 grid and counts GameFinished,
 * the unit tests call Step by hand and read its internal cells, and the end-to-end test runs Form1
 * under a message loop, driving its menus from a polling timer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Snake;
using SnakeSP;
using Xunit;

public class GameTests
{
	class KeyedSnake : SnakeControl
	{
		public int Finished;

		// Set up as Form1 sets snakeControl1: a 20 by 20 grid.
		public KeyedSnake()
		{
			BlockSize = 8;
			Size = new Size(160, 160);
			GameFinished += delegate { Finished++; };
		}

		public void Press(Keys key)
		{
			OnKeyDown(new KeyEventArgs(key));
		}
	}

	static Control Field(Form form, string name)
	{
		return (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	[Fact]
	public void StartPlaysToGameOverThenScoreEntryShowsTheLengthAndDoneExits()
	{
		Form1 form = new Form1();
		SnakeControl snake = (SnakeControl)form.Controls[0];
		int finished = 0;
		snake.GameFinished += delegate { finished++; };
		string shown = null;
		Timer watch = new Timer();
		watch.Interval = 100;
		// Each 100 ms tick: while ScoreEntry is open, record its length text and cancel it; on the
		// first tick after it has closed, stop polling and press Done.
		watch.Tick += delegate
		{
			ScoreEntry entry = Application.OpenForms.OfType<ScoreEntry>().FirstOrDefault();
			if (entry != null)
			{
				shown = Field(entry, "SnakeLength").Text;
				entry.Menu.MenuItems[1].PerformClick(); // Cancel
			}
			else if (shown != null)
			{
				watch.Stop();
				form.Menu.MenuItems[1].PerformClick(); // Done
			}
		};
		form.Load += delegate
		{
			form.Menu.MenuItems[0].PerformClick(); // Start
			watch.Start();
		};
		Application.Run(form);
		Assert.Equal(1, finished);
		Assert.Equal(snake.GetLength().ToString(), shown);
	}

	[Fact]
	public void FocusingAFieldScrollsItsLabelBackIntoView()
	{
		using (ScoreEntry entry = new ScoreEntry(7))
		{
			entry.Show();
			VScrollBar scroll = (VScrollBar)Field(entry, "vScrollBar1");
			Field(entry, "LastName").Focus();
			scroll.Value = scroll.Maximum;
			Field(entry, "FirstName").Focus();
			Assert.Equal(0, scroll.Value);
			Assert.Equal(0, Field(entry, "panel1").Top);
		}
	}

	[Fact]
	public void ArrowKeysTurnTheSnakeButNotStraightBack()
	{
		KeyedSnake snake = new KeyedSnake();
		snake.Start();
		// Row is 160 / 8 / 2 = 10, so the body is (2, 10), (1, 10), (0, 10).
		Assert.Equal(new Point(2, 10), snake.cells[0]);
		snake.Press(Keys.Up);
		snake.Step();
		Assert.Equal(new Point(2, 9), snake.cells[0]);
		// Down would land on (2, 10), now the cell behind the head, so it is ignored and the snake
		// keeps climbing.
		snake.Press(Keys.Down);
		snake.Step();
		Assert.Equal(new Point(2, 8), snake.cells[0]);
	}

	[Fact]
	public void EatingTheFoodGrowsTheSnakeAndPutsNewFoodOnAFreeCell()
	{
		KeyedSnake snake = new KeyedSnake();
		snake.Start();
		snake.food = new Point(3, 10);
		snake.Step();
		Assert.Equal(4, snake.GetLength());
		Assert.DoesNotContain(snake.food, snake.cells);
	}

	[Fact]
	public void TheEdgeAndTheSnakesOwnBodyEndTheGame()
	{
		KeyedSnake snake = new KeyedSnake();
		snake.Start();
		while (snake.Finished == 0)
			snake.Step();
		// Moving to x = 20 fails the 160 / 8 = 20 width check.
		Assert.Equal(new Point(19, 10), snake.cells[0]);

		snake.Start();
		snake.cells = new List<Point> { new Point(5, 5), new Point(6, 5), new Point(6, 6), new Point(5, 6), new Point(4, 6) };
		snake.direction = new Point(-1, 0);
		// (5, 6) is not cells[1], so Down is taken, but it is a body cell: the game ends and no
		// cell is added or removed.
		snake.Press(Keys.Down);
		snake.Step();
		Assert.Equal(2, snake.Finished);
		Assert.Equal(5, snake.GetLength());
	}
}
