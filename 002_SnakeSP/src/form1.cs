using System;
using System.Drawing;
using System.Windows.Forms;
using Snake;

namespace SnakeSP
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private Snake.SnakeControl snakeControl1;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must follow InitializeComponent, which creates snakeControl1; subscribing
			// earlier would throw NullReferenceException.
			this.snakeControl1.GameFinished+=new System.EventHandler(this.snakeControl1_GameFinished);
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		private void snakeControl1_GameFinished(object sender, EventArgs e)
		{
			ScoreEntry se = new ScoreEntry(this.snakeControl1.GetLength());
			// ShowDialog blocks until ScoreEntry closes, so the game form waits through entry and
			// upload.
			se.ShowDialog();
	
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.snakeControl1 = new Snake.SnakeControl();
			
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Start";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Done";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// snakeControl1
			// 
			this.snakeControl1.BackColor = System.Drawing.Color.White;
			this.snakeControl1.BlockSize = 8;
			this.snakeControl1.Body = System.Drawing.Color.SaddleBrown;
			this.snakeControl1.Head = System.Drawing.Color.Red;
			this.snakeControl1.Location = new System.Drawing.Point(8, 8);
			this.snakeControl1.Size = new System.Drawing.Size(160, 160);
			this.snakeControl1.Text = "snakeControl1";
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add(this.snakeControl1);
			this.Menu = this.mainMenu1;
			this.Text = "Snake";

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.snakeControl1.Start();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Ends the message loop started by Application.Run in Main, which closes the
			// application.
			Application.Exit();
		}

	}
}
