/*
 * Shows the files in the notes directory as a list of bare names. When the directory doesn't exist
 * yet, it is created and the list starts empty.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RenreDex
{
    public partial class frmList : Form
    {
        public frmList()
        {
            InitializeComponent();

            string strDir = GetNotesDirectory();
            if (Directory.Exists(strDir) == false)
            {
                Directory.CreateDirectory(strDir);
            }
            else
            {
                // Takes every file in the folder whatever its extension; subfolders aren't listed.
                string[] arrFiles = Directory.GetFiles(strDir);
                
                foreach (string strFile in arrFiles)
                {
                    ListViewItem lv = new ListViewItem( GetFileName(strFile) );
                    m_wndList.Items.Add(lv);
                }
            }
        }

        public string GetNotesDirectory()
        {
            // The path comes from NoteSave, so both use one folder.
            return NoteSave.GetNotesDirectory();
        }

        /// <summary>
        /// Exposes the framing panel that holds the list.
        /// </summary>
        public Panel ListPanel
        {
            get { return pnlFrame; }
        }
        private void frmList_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// "\My Documents\RenreDex\shop.list.bmp" gives "shop.list". A dot only in a folder name
        /// is ignored, so "\a.b\note" gives "note".
        /// </summary>
        private string GetFileName( string strFile )
        {
            int iLastDot = strFile.LastIndexOf('.');
            int iLastBack = strFile.LastIndexOf(Path.DirectorySeparatorChar);
            // With no dot after the last separator the whole tail is kept: "note" has neither,
            // giving -1 and -1, so the result is Substring(0, 4).
            if (iLastDot <= iLastBack)
                iLastDot = strFile.Length;
            return strFile.Substring(iLastBack + 1, iLastDot - iLastBack - 1);
        }

        private void picButton_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picButton_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
