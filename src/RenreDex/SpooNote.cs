/*
 * A borderless, top-most pop-up that shows one note image and slides it up from the bottom of the
 * screen. It then hides itself after a timeout. The constructor loads the bitmap, scales the frame
 * to the image's proportions and builds a Shape from the frame. RaiseForm applies the shape, hooks
 * the drag handlers, animates the form into view and starts the timer. Dragging stops the timer,
 * and dragging into the top third doubles the note and keeps it open. Menu choices raise
 * RemoveReminderEvent or OpenItemEvent. NoteClosedEvent is raised only through HideForm, so Snooze
 * All and Open close the form without it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using OpenNETCF.Windows.Graphics;
using System.Runtime.InteropServices;

namespace RenreDex
{
	public class SpooNote : System.Windows.Forms.Form
	{
		/// <summary>
		/// Milliseconds before the timer hides the note: 4000 is four seconds.
		/// </summary>
		public const int NORMAL_SLEEP = 4000;

		public delegate void NoteClosed();
		public event NoteClosed NoteClosedEvent;

		public delegate void RemoveReminder(string strFileName);
		public event RemoveReminder RemoveReminderEvent;

		public delegate void OpenItem(string strFileName);
		public event OpenItem OpenItemEvent;

		private string m_strFileName = "";

		public string FileName
		{
			get {return m_strFileName;}
		}
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox	picNote;
		private System.Windows.Forms.Panel pnlFrame;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timerSleep;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuSnooze;
		private System.Windows.Forms.MenuItem mnuCancelReminder;
		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem mnuDelete;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuSnoozeAll;
		private System.Windows.Forms.MenuItem menuItem3;

		Shape shape;

		[DllImport("coredll.dll")]
		static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("coredll.dll")]
		static extern IntPtr GetForegroundWindow();

		[DllImport("coredll.dll")]
		static extern IntPtr GetDesktopWindow();

		int Xdif,Ydif;
		bool moving;
		IntPtr m_hParent;
		int m_iYDown;

		[DllImport("coredll.dll", SetLastError=true)]
		static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		public SpooNote(string strNote)
		{
			// Captured before the form exists, so that RaiseForm can hand the foreground back to
			// this window.
			m_hParent = GetForegroundWindow();
			InitializeComponent();
			m_strFileName = strNote;
			
			// The bitmap keeps the file open until it is disposed in Dispose or mnuDelete_Click.
			Bitmap bmp = new Bitmap(strNote);
			float w = bmp.Width;
			float h = bmp.Height;
			float WpH = w/h;

			picNote.Image = bmp;
			
			// The height is divided by the width-to-height ratio, and the width stays 100. A
			// 200x100 image gives WpH 2, so the height becomes 50. A 100x200 image gives 0.5, so
			// the height becomes 200.
			pnlFrame.Height = (int)(pnlFrame.Height/WpH);

			shape = new Shape();
			shape.AddRect(pnlFrame.Bounds);
		}

		/// <summary>
		/// Set once, when a drag first reaches the top third. After that the note cannot double
		/// again and mouse-up no longer restarts the timer.
		/// </summary>
		bool m_bTwiceSize;

		public void RaiseForm()
		{
			try
			{
				shape.Apply(this);

				picNote.MouseDown+=new MouseEventHandler(picNote_MouseDown);
				picNote.MouseMove+=new MouseEventHandler(picNote_MouseMove);
				picNote.MouseUp+=new MouseEventHandler(picNote_MouseUp);

				int iLeft		= 10;
				// The final top edge sits 30 pixels above where the frame would touch the screen
				// bottom. For a 320-pixel screen and a 50-pixel frame this is 240.
				int iEnding		= Screen.PrimaryScreen.Bounds.Height - pnlFrame.Height - 30;
				this.Location	= new Point(iLeft,Screen.PrimaryScreen.Bounds.Height);
			
				this.Show();
				TopMost = true;

				// Gives the foreground back to the window that was in front at construction, while
				// TopMost keeps the note visible.
				SetForegroundWindow(m_hParent);

				// Moves up 4 pixels every 15 ms on the calling thread, which blocks. From 320 to
				// 240 this takes 20 steps, about 300 ms.
				for(int Y=Screen.PrimaryScreen.Bounds.Height; Y > iEnding; Y-=4)
				{
					this.Location = new Point(iLeft,Y);
					this.Refresh();
					System.Threading.Thread.Sleep(15);
				}

				timerSleep.Interval = NORMAL_SLEEP;
				timerSleep.Enabled = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,ResManager.IDS_PRODUCT_NAME);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(picNote.Image != null)
					picNote.Image.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.picNote = new System.Windows.Forms.PictureBox();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timerSleep = new System.Windows.Forms.Timer();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuSnooze = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuOpen = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuCancelReminder = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.mnuSnoozeAll = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.pnlFrame.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picNote
            // 
            this.picNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picNote.BackColor = System.Drawing.Color.White;
            this.picNote.Location = new System.Drawing.Point(1, 1);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(96, 96);
            this.picNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pnlFrame
            // 
            this.pnlFrame.BackColor = System.Drawing.Color.Gray;
            this.pnlFrame.Controls.Add(this.panel1);
            this.pnlFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(100, 100);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Gold;
            this.panel1.Controls.Add(this.picNote);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(98, 98);
            // 
            // timerSleep
            // 
            this.timerSleep.Tick += new System.EventHandler(this.timerSleep_Tick);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuSnooze);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // mnuSnooze
            // 
            this.mnuSnooze.Text = "Snooze";
            this.mnuSnooze.Click += new System.EventHandler(this.mnuSnooze_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.mnuSnoozeAll);
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.mnuOpen);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.mnuCancelReminder);
            this.menuItem1.MenuItems.Add(this.mnuDelete);
            this.menuItem1.Text = "Menu";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Text = "Open Note...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // mnuCancelReminder
            // 
            this.mnuCancelReminder.Text = "Cancel Reminder";
            this.mnuCancelReminder.Click += new System.EventHandler(this.mnuCancelReminder_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Text = "Delete Note";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSnoozeAll
            // 
            this.mnuSnoozeAll.Text = "Snooze All";
            this.mnuSnoozeAll.Click += new System.EventHandler(this.mnuSnoozeAll_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // SpooNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(102, 102);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Menu = this.mainMenu1;
            this.Name = "SpooNote";
            this.Text = "SpooNote";
            this.TopMost = true;
            this.pnlFrame.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void picNote_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			moving=true;
			// The grab point inside the picture. MouseMove shifts the form by the stylus's
			// distance from it, so the spot under the stylus stays put.
			Xdif=e.X;
			Ydif=e.Y;
			m_iYDown = e.Y;
			timerSleep.Enabled = false;
		}

		private void picNote_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(moving)
			{
				this.Location = new Point(this.Location.X+e.X-Xdif,this.Location.Y+e.Y-Ydif);
				
				// The top third is measured on the form's top edge. On a 320-pixel screen that
				// means Y below 106.
				if(this.Location.Y < Screen.PrimaryScreen.Bounds.Height/3 && !m_bTwiceSize)
				{
					// panel1 and picNote are anchored on all four sides, so they grow with the
					// frame.
					pnlFrame.Size = new Size(pnlFrame.Width*2,pnlFrame.Height*2);

					shape = new Shape();
					shape.AddRect(pnlFrame.Bounds);
					shape.Apply(this);
					m_bTwiceSize = true;
					try
					{
						picNote.MouseDown-=new MouseEventHandler(picNote_MouseDown);
						picNote.MouseMove-=new MouseEventHandler(picNote_MouseMove);
						picNote.MouseUp-=new MouseEventHandler(picNote_MouseUp);	
					}
					catch(Exception)
					{
						MessageBox.Show("Error",ResManager.IDS_PRODUCT_NAME);
					}
					picNote.MouseDown+=new MouseEventHandler(picNote_MouseDown);
					picNote.MouseMove+=new MouseEventHandler(picNote_MouseMove);
					picNote.MouseUp+=new MouseEventHandler(picNote_MouseUp);
				}
			}
		}

		private void picNote_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			moving=false;
			// After doubling, the timer stays off and the note remains until a menu choice.
			if(!m_bTwiceSize)
			{
				timerSleep.Interval = NORMAL_SLEEP;
				timerSleep.Enabled = true;
			}
			this.Invalidate(new Rectangle(0, 0, 1000, 1000));

		}

		public void HideForm(bool bImmediate)
		{
			try
			{
				// NoteClosedEvent fires before Close. RemindersManager's handler then shows the
				// next reminder while this form is still open.
				if(bImmediate)
				{
					Hide();
					if(NoteClosedEvent != null)
						NoteClosedEvent();

					timerSleep.Enabled = false;
					Close();

					return;
				}
				this.Invalidate(new Rectangle(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height));
				
				// Slides down 4 pixels every 15 ms, from screen height minus frame height until 10
				// pixels past the bottom edge.
				int iEnding = Screen.PrimaryScreen.Bounds.Height-pnlFrame.Height;
				int iLeft = 10;
				this.Location = new Point(iLeft,Screen.PrimaryScreen.Bounds.Height);
				int iSteps = 4;
				for(int Y=iEnding; Y < Screen.PrimaryScreen.Bounds.Height+10; Y+=iSteps)
				{
					this.Location = new Point(iLeft,Y);
					this.Refresh();
					System.Threading.Thread.Sleep(15);
				}
				if(NoteClosedEvent != null)
					NoteClosedEvent();

				Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, ResManager.IDS_PRODUCT_NAME);
			}
		}

		private void timerSleep_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so that no second tick arrives while HideForm runs.
			timerSleep.Enabled = false;
			HideForm(false);
		}

		private void mnuCancelReminder_Click(object sender, System.EventArgs e)
		{
			// The reminder leaves the saved list, and the note closes at once.
			if(RemoveReminderEvent != null)
				RemoveReminderEvent(m_strFileName);

			HideForm(true);
		}

		/// <summary>
		/// Removes the reminder and the note's file, then closes as Cancel Reminder does.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if(RemoveReminderEvent != null)
				RemoveReminderEvent(m_strFileName);

			// The picture holds the file open until it is disposed.
			Image img = picNote.Image;
			// Cleared before disposal so that the box never paints a disposed image and Dispose
			// does not dispose it a second time.
			picNote.Image = null;
			img.Dispose();
			// Runs only after the bitmap has released the file.
			System.IO.File.Delete(m_strFileName);

			HideForm(true);
		}

		private void mnuSnooze_Click(object sender, System.EventArgs e)
		{
			// Only hides the note and moves to the next one. The reminder stays in the saved list.
			HideForm(true);
		}

		private void mnuSnoozeAll_Click(object sender, System.EventArgs e)
		{
			// Closes without NoteClosedEvent, so RemindersManager does not advance and no further
			// reminder is shown.
			timerSleep.Enabled = false;
			Close();
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			// RemindersManager passes the path to its parent's LoadImage. Closing without
			// NoteClosedEvent leaves the remaining reminders unshown.
			if(OpenItemEvent != null)
				OpenItemEvent(m_strFileName);

			timerSleep.Enabled = false;
			Close();
		}
	}
}
