/*
 * A list control that offers the user a note to open: a Cancel entry, a Browse entry and one row
 * per file in the notes folder. FillList fills the list, and the host calls it. Activating a row
 * sets SelectedFile and ImageFileSelected, then raises ItemClicked with OK for a note or a browsed
 * picture, or Cancel for the Cancel row. Cancelling the picture dialog raises nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsMobile.Forms;

namespace RenreDex
{
	public class NotesList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Receives OK when SelectedFile was just set, and Cancel when the Cancel row was
		/// activated.
		/// </summary>
		public delegate void ItemClickDelegate(DialogResult nResult);
		public event ItemClickDelegate	ItemClicked;

		string m_strSelectedFile			= "";
		bool m_bImageFileSelected			= false;

		/// <summary>
		/// These are public and writable. The activation handler compares a row's text with their
		/// current values, so changing them after FillList stops the two special rows from being
		/// recognised.
		/// </summary>
		public static string Cancel_String	= "<Cancel>";
		public static string Browse_String	= "<Browse...>";

		/// <summary>
		/// Holds the full path of the last chosen file. It stays empty until a note or a picture
		/// has been chosen.
		/// </summary>
		public string SelectedFile
		{
			get {return m_strSelectedFile;}
		}

		/// <summary>
		/// True when SelectedFile came from the picture dialog, and false when it came from a note
		/// row.
		/// </summary>
		public bool ImageFileSelected
		{
			get {return m_bImageFileSelected;}
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlFrame;
		private System.Windows.Forms.ListView m_wndList;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Label label1;

		public NotesList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		public void SetSmartFocus()
		{
			m_wndList.Focus();
		}
		
		public void FillList()
		{
			string strDirNote = GetNotesDirectory();
			// When the folder is missing it is created; the Cancel and Browse entries are listed
			// all the same.
			if(!System.IO.Directory.Exists(strDirNote))
			{
				System.IO.Directory.CreateDirectory(strDirNote);
			}
			
			// Other options
			ListViewItem item = new ListViewItem(Cancel_String);
			m_wndList.Items.Add(item);

			ListViewItem itemBrowse = new ListViewItem(Browse_String);
			m_wndList.Items.Add(itemBrowse);

			// Each row shows the bare name, while its Tag keeps the full path that activation
			// hands back.
			string[] astrFileName = System.IO.Directory.GetFiles(strDirNote);
			foreach(string file in astrFileName)
			{
				ListViewItem itemNote = new ListViewItem(GetFileName(file));
				itemNote.Tag = file;
				// A file whose name GetFileName cannot cut, such as one with no dot, gives an
				// empty text and is left out.
				if(itemNote.Text != "")
					m_wndList.Items.Add(itemNote);
			}
		}

		public string GetNotesDirectory()
		{
			return NoteSave.GetNotesDirectory();
		}

		public Panel ListPanel
		{
			get {return pnlFrame;}
		}

		/// <summary>
		/// Returns the text between the last separator and the last dot. Example: "\\My
		/// Documents\\RenreDex\\shop.png" gives "shop". A name with no dot makes the length
		/// negative, so the catch returns an empty string.
		/// </summary>
		private string GetFileName(string strFile)
		{
			try
			{
				int iLastDot = strFile.LastIndexOf(".");
				int iLastSep = strFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				return strFile.Substring(iLastSep+1,iLastDot-iLastSep-1);
			}
			catch(Exception)
			{
				return "";
			}
		}

		private void m_wndList_ItemActivate(object sender, System.EventArgs e)
		{
			if(ItemClicked != null)
			{
				// With one-click activation the handler takes the first selected index as the
				// activated row.
				ListViewItem it = m_wndList.Items[m_wndList.SelectedIndices[0]];
				string strFile = it.Text;
				// Only note rows carry a Tag, so the Cancel and Browse rows fall back to their
				// text.
				if(it.Tag != null) 
					strFile = ((string)it.Tag);
				// Cancel is the default, so the Cancel row raises ItemClicked with Cancel.
				DialogResult res = DialogResult.Cancel;

				if(strFile == Cancel_String)
				{
					// Close
				}
				else if(strFile == Browse_String)
				{
					// Popup with images to add
					using (SelectPictureDialog fd = new SelectPictureDialog())
					{
						fd.InitialDirectory = GetNotesDirectory();
						fd.Filter = "Image Files(*.PNG;*.BMP;*.JPG;*.GIF)|*.PNG;*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";

						// Show the dialog and get result.
						if (fd.ShowDialog() != DialogResult.OK) return; // Select file was cancelled
						// No file selected
						if (fd.FileName == "") return; 
				
						// This is reached only after OK with a non-empty name. The early returns
						// above leave the earlier selection untouched and raise no event.
						m_strSelectedFile		= fd.FileName;
						m_bImageFileSelected	= true;
						res = DialogResult.OK;
					}
				}
				else
				{
					m_strSelectedFile = strFile;
					m_bImageFileSelected = false;
					res = DialogResult.OK;
				}

				if(ItemClicked!=null)
					ItemClicked(res);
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
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlFrame = new System.Windows.Forms.Panel();
			this.m_wndList = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFrame.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFrame
			// 
			this.pnlFrame.BackColor = System.Drawing.Color.Gold;
			this.pnlFrame.Controls.Add(this.m_wndList);
			this.pnlFrame.Controls.Add(this.pnlBottom);
			this.pnlFrame.Controls.Add(this.label1);
			this.pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFrame.Location = new System.Drawing.Point(0, 0);
			this.pnlFrame.Name = "pnlFrame";
			this.pnlFrame.Size = new System.Drawing.Size(210, 159);
			// 
			// m_wndList
			// 
			this.m_wndList.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.m_wndList.BackColor = System.Drawing.Color.Black;
			this.m_wndList.Columns.Add(this.colName);
			this.m_wndList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_wndList.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.m_wndList.ForeColor = System.Drawing.Color.Gold;
			this.m_wndList.FullRowSelect = true;
			this.m_wndList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_wndList.Location = new System.Drawing.Point(0, 16);
			this.m_wndList.Name = "m_wndList";
			this.m_wndList.Size = new System.Drawing.Size(210, 111);
			this.m_wndList.TabIndex = 0;
			this.m_wndList.View = System.Windows.Forms.View.Details;
			this.m_wndList.ItemActivate += new System.EventHandler(this.m_wndList_ItemActivate);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 200;
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.Black;
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 127);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(210, 32);
			this.pnlBottom.Visible = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.ForeColor = System.Drawing.Color.DarkGray;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 16);
			this.label1.Text = "Open Note:";
			// 
			// NotesList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pnlFrame);
			this.Name = "NotesList";
			this.Size = new System.Drawing.Size(210, 159);
			this.pnlFrame.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
