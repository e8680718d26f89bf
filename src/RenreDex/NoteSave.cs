/*
 * A user control that asks for a note name and reports which button ended it through
 * SaveCompleted. Save, Send and Pin each reject a blank name, build a .PNG path in the RenreDex
 * notes folder, ask before replacing an existing file, and then raise the event. Browse and Cancel
 * raise the event at once, without checking the name or changing FileName. Focus handlers shared
 * by all the inputs highlight the focused control, and Up and Down keys move focus between them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsCE.Forms;

namespace RenreDex
{
  public partial class NoteSave : UserControl
    {
      /// <summary>
      /// The event carries one of the marker strings below, never the path; subscribers read
      /// FileName to get the path.
      /// </summary>
      public event SaveCompletedDelegate SaveCompleted;
      /// <summary>
      /// Subscribers compare the event argument against these fields to learn which button was
      /// pressed.
      /// </summary>
      static public string Cancel_String = "<Cancel>";
      static public string Browse_String = "<Browse...>";
      static public string Send_String = "<Send...>";
      static public string Pin_Reminder_String = "<Pin Reminder...>";
      static public string Save_String = "<Save...>";
      public delegate void SaveCompletedDelegate(string strName);

      #region Member Variables    
      /// <summary>
      /// Stays empty until Save, Send or Pin builds a path. The path is assigned before the
      /// overwrite prompt, so it still changes when the user declines to replace the file.
      /// </summary>
      private string m_strFullFileName = string.Empty;
      WritingControl m_objSignatureControl;
        #endregion

        public string FileName
        {
            get
            {
                return m_strFullFileName;
            }
        }
        public NoteSave(WritingControl objSignatureControl)
        {            
            InitializeComponent();
            m_objSignatureControl = objSignatureControl;
        }
        /// <summary>
        /// SelectNextControl walks tab-stop controls, nested ones included, and wraps at the ends.
        /// Down moves focus forward and Up moves it backward.
        /// </summary>
        void Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                SelectNextControl(sender as Control, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectNextControl(sender as Control, false, true, true, true);
            }
        }
        /// <summary>
        /// Focusing the text box fires btnOK_GotFocus, which highlights the box and shows the input
        /// panel.
        /// </summary>
        public void SetSmartFocus()
        {
            txtNoteName.Focus();
        }
        
        /// <summary>
        /// Creates the folder under the personal folder on first use, so callers can combine a file
        /// name with a path that exists.
        /// </summary>
        static public string GetNotesDirectory()
        {
            string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RenreDex");
            if (!System.IO.Directory.Exists(strDir))
            {
                System.IO.Directory.CreateDirectory(strDir);
            }
            return strDir;
        }
        /// <summary>
        /// A name made only of spaces counts as empty. In that case a message is shown, and the
        /// caller returns before FileName is touched.
        /// </summary>
        bool IsNameValid()
        {
            if (txtNoteName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter note name.", ResManager.IDS_PRODUCT_NAME);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true when no file is at the path or the user answers Yes. Yes is the default
        /// button.
        /// </summary>
        bool IsFileNotExists(string strFullFile)
        {
            if (System.IO.File.Exists(strFullFile))
            {
                if (MessageBox.Show("File name already exists. \nReplace existing file?", ResManager.IDS_PRODUCT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if(!IsNameValid())
                return;
            
            // Trim applies only to the emptiness check; the raw text, spaces included, becomes the
            // file name, e.g. "Shop" gives \My Documents\RenreDex\Shop.PNG.
            m_strFullFileName = Path.Combine(GetNotesDirectory(), txtNoteName.Text + ".PNG");
            // If the user declines to replace the file, no event is raised and nothing is reported
            // until another button is pressed.
            if (!IsFileNotExists(m_strFullFileName))
                return;
            
            if (SaveCompleted != null)
            {
                SaveCompleted(Save_String);
            }
        }

        /// <summary>
        /// The name is not checked here, and FileName keeps whatever value it had.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {

            if (SaveCompleted != null)
            {
                SaveCompleted(Browse_String);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(Cancel_String);
            }

        }

        /// <summary>
        /// Every button and the text box share this handler: the focused control turns gold with
        /// black text. For the text box, a short-lived InputPanel is created only to enable the
        /// soft keyboard.
        /// </summary>
        private void btnOK_GotFocus(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            c.BackColor = Color.Gold;
            c.ForeColor = Color.Black;

            if (c == txtNoteName)
            {
                using (InputPanel ip = new InputPanel())
                    ip.Enabled = true;
            }
        }


        /// <summary>
        /// Restores the DimGray and Gold colours the designer assigns, and disables the input panel
        /// when the text box loses focus.
        /// </summary>
        private void btnOK_LostFocus(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            c.BackColor = Color.DimGray;
            c.ForeColor = Color.Gold;

            if (c == txtNoteName)
            {
                using (InputPanel ip = new InputPanel())
                    ip.Enabled = false;
            }
        }

        /// <summary>
        /// Only the bare name goes into the box, without folder or extension. Saving builds the
        /// path again in the notes folder with .PNG.
        /// </summary>
        public void SetDefaultFile(string strFullFileName)
        {
            txtNoteName.Text = GetFileName(strFullFileName);
        }

        /// <summary>
        /// Returns the part between the last separator and the last dot, e.g. "\a\Note.PNG" gives
        /// "Note". Without a dot the length goes negative and Substring throws, so the result is
        /// empty.
        /// </summary>
        private string GetFileName(string strFile)
        {
            try
            {
                int nEndExt = strFile.LastIndexOf('.');
                int nLastSep = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                return strFile.Substring(nLastSep + 1, nEndExt - nLastSep - 1);
            }
            catch (Exception)
            {
                return "";
            }
        }

        private void NoteSave_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same checks and path as OK. Only the event marker differs.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!IsNameValid())
                return;

            m_strFullFileName = Path.Combine(GetNotesDirectory(), txtNoteName.Text + ".PNG");
            if (!IsFileNotExists(m_strFullFileName))
                return;

            if (SaveCompleted != null)
            {
                SaveCompleted(Send_String);
            }
        }

        /// <summary>
        /// Same checks and path as OK, but the event carries the pin marker.
        /// </summary>
        private void btnPinReminder_Click(object sender, EventArgs e)
        {
            if (!IsNameValid())
                return;

            m_strFullFileName = Path.Combine(GetNotesDirectory(), txtNoteName.Text + ".PNG");
            if (!IsFileNotExists(m_strFullFileName))
                return;

            if (SaveCompleted != null)
            {
                SaveCompleted(Pin_Reminder_String);
            }
        }
  }
}
