/*
 * A form that collects a player's details and uploads them with the score passed in from the game.
 * Its text boxes sit on a panel taller than the form. Each box's GotFocus handler calls
 * SetScrollPosition with its label, which moves the panel so the label and box are visible. Upload
 * sends the fields through the Scores proxy, reports success or the error, then closes the form.
 * The InputMode enum supplies the values passed to SetInputMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SnakeSP.ScoreService;

namespace SnakeSP
{
	/// <summary>
	/// Summary description for ScoreEntry.
	/// </summary>
	public class ScoreEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox FirstName;
		private System.Windows.Forms.TextBox LastName;
		private System.Windows.Forms.TextBox Initials;
		private System.Windows.Forms.TextBox SnakeLength;
		private System.Windows.Forms.TextBox DelegateID;
		private System.Windows.Forms.Label lblDelegate;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Label lblInitials;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.MenuItem menuItem2;
		public ScoreEntry(int snakeLength)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The disabled box holds the length, and Upload parses it back with Convert.ToInt32.
			this.SnakeLength.Text = snakeLength.ToString();
			Microsoft.Smartphone.UI.SetInputMode(this.DelegateID, Microsoft.Smartphone.InputMode.Numbers);
			this.vScrollBar1.Height = this.ClientSize.Height;
			this.vScrollBar1.Left = this.Width - this.vScrollBar1.Width;
			this.vScrollBar1.Minimum = 0;
			// The range lets the panel scroll up to its overflow plus 5 pixels. With the designer
			// sizes (panel 280, client 281) that gives 280 - 281 + 5 = 4.
			this.vScrollBar1.Maximum = this.panel1.Height - this.ClientSize.Height+5;
		
	}

		/// <summary>
		/// Positions are in panel coordinates, and the scroll value is how far the panel is shifted
		/// up. For DelegateID, top is 224 and bottom is 248 + 25 = 273.
		/// </summary>
		private void SetScrollPosition(object topSender, object bottomSender)
		{
			int top = ((System.Windows.Forms.Control)topSender).Top;
			int bottom = ((System.Windows.Forms.Control)bottomSender).Top + ((System.Windows.Forms.Control)bottomSender).Height;
			int viewSize = bottom - top;
			int viewTop = this.vScrollBar1.Value;
			if (viewTop < top)
			{
				// The label is below the top of the view and the box ends above its bottom, so
				// nothing moves.
				if (bottom < viewTop + this.ClientSize.Height)
					return;			
			}
			if (bottom < viewTop + viewSize)
				vScrollBar1.Value = top;
			if (bottom > viewTop + this.ClientSize.Height)
				vScrollBar1.Value = bottom-this.ClientSize.Height+5;
			
			// The scrollbar only stores a position; moving the panel is what scrolls the content.
			this.panel1.Top = - this.vScrollBar1.Value;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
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
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.FirstName = new System.Windows.Forms.TextBox();
			this.LastName = new System.Windows.Forms.TextBox();
			this.Initials = new System.Windows.Forms.TextBox();
			this.SnakeLength = new System.Windows.Forms.TextBox();
			this.DelegateID = new System.Windows.Forms.TextBox();
			this.lblDelegate = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.lblInitials = new System.Windows.Forms.Label();
			this.lblLastName = new System.Windows.Forms.Label();
			this.lblFirstName = new System.Windows.Forms.Label();
			
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Upload";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(168, 0);
			this.vScrollBar1.Maximum = 91;
			this.vScrollBar1.Size = new System.Drawing.Size(6, 100);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.FirstName);
			this.panel1.Controls.Add(this.LastName);
			this.panel1.Controls.Add(this.Initials);
			this.panel1.Controls.Add(this.SnakeLength);
			this.panel1.Controls.Add(this.DelegateID);
			this.panel1.Controls.Add(this.lblDelegate);
			this.panel1.Controls.Add(this.lblLength);
			this.panel1.Controls.Add(this.lblInitials);
			this.panel1.Controls.Add(this.lblLastName);
			this.panel1.Controls.Add(this.lblFirstName);
			this.panel1.Size = new System.Drawing.Size(168, 280);
			// 
			// FirstName
			// 
			this.FirstName.Location = new System.Drawing.Point(8, 24);
			this.FirstName.Size = new System.Drawing.Size(152, 25);
			this.FirstName.Text = "";
			this.FirstName.GotFocus += new System.EventHandler(this.FirstName_GotFocus);
			// 
			// LastName
			// 
			this.LastName.Location = new System.Drawing.Point(8, 80);
			this.LastName.Size = new System.Drawing.Size(152, 25);
			this.LastName.Text = "";
			this.LastName.GotFocus += new System.EventHandler(this.LastName_GotFocus);
			// 
			// Initials
			// 
			this.Initials.Location = new System.Drawing.Point(8, 136);
			this.Initials.MaxLength = 3;
			this.Initials.Size = new System.Drawing.Size(152, 25);
			this.Initials.Text = "";
			this.Initials.GotFocus += new System.EventHandler(this.Initials_GotFocus);
			// 
			// SnakeLength
			// 
			this.SnakeLength.Enabled = false;
			this.SnakeLength.Location = new System.Drawing.Point(8, 192);
			this.SnakeLength.Size = new System.Drawing.Size(152, 25);
			this.SnakeLength.Text = "";
			// 
			// DelegateID
			// 
			this.DelegateID.Location = new System.Drawing.Point(8, 248);
			this.DelegateID.Size = new System.Drawing.Size(152, 25);
			this.DelegateID.Text = "";
			this.DelegateID.GotFocus += new System.EventHandler(this.DelegateID_GotFocus);
			// 
			// lblDelegate
			// 
			this.lblDelegate.Location = new System.Drawing.Point(0, 224);
			this.lblDelegate.Size = new System.Drawing.Size(152, 22);
			this.lblDelegate.Text = "Delegate ID";
			// 
			// lblLength
			// 
			this.lblLength.Location = new System.Drawing.Point(0, 168);
			this.lblLength.Size = new System.Drawing.Size(152, 22);
			this.lblLength.Text = "Snake Length";
			// 
			// lblInitials
			// 
			this.lblInitials.Location = new System.Drawing.Point(0, 112);
			this.lblInitials.Size = new System.Drawing.Size(152, 22);
			this.lblInitials.Text = "Initials";
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(0, 56);
			this.lblLastName.Size = new System.Drawing.Size(152, 22);
			this.lblLastName.Text = "Last Name";
			// 
			// lblFirstName
			// 
			this.lblFirstName.Size = new System.Drawing.Size(152, 22);
			this.lblFirstName.Text = "First Name";
			// 
			// ScoreEntry
			// 
			this.ClientSize = new System.Drawing.Size(176, 281);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.vScrollBar1);
			this.Menu = this.mainMenu1;
			this.Text = "ScoreEntry";

		}
		#endregion

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			Scores s = new Scores();
			// The configured ScoreServiceUrl wins, and the literal is used only when that setting
			// is absent.
			s.Url=System.Configuration.ConfigurationManager.AppSettings["ScoreServiceUrl"] ?? "http://scorehost.example/snakescores/default.asmx";
			try
			{
				
				Cursor.Current=Cursors.WaitCursor;
				// This is a blocking call on the UI thread, hence the wait cursor.
				s.SetScore(this.FirstName.Text,this.LastName.Text,this.Initials.Text,Convert.ToInt32(this.SnakeLength.Text),this.DelegateID.Text);
			}
			catch (Exception exc)
			{
				// A failed length conversion or SOAP call shows its message, and the return skips
				// the success message.
				Cursor.Current=Cursors.Default;
				MessageBox.Show(exc.Message,"Upload Err",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				this.Close();
				return;
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
			// Reached only when SetScore returned without throwing.
			MessageBox.Show("Score Uploaded","Upload Done",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			this.Close();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Closes without uploading anything.
			this.Close();
		}

		private void FirstName_GotFocus(object sender, System.EventArgs e)
		{
			// Passing the label as the top keeps the caption visible together with its box.
			SetScrollPosition(lblFirstName,sender);
		}

		private void LastName_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(lblLastName,sender);
		}

		private void Initials_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(lblInitials,sender);
		}

		private void DelegateID_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(lblDelegate,sender);
		}
	}
}

namespace Microsoft.Smartphone
{
	/// <summary>
	/// Only Numbers is used here, for DelegateID.
	/// </summary>
	public enum InputMode : int
	{
		Spell = 0,
		T9 = 1,
		Numbers = 2,
		Text = 3
	}
}
