using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenreDex
{
    /// <summary>
    /// The helper on calls: a small topmost window with the application icon at the right edge of
    /// the screen. A tap on it hides it and brings the main window back.
    /// </summary>
    public partial class SpoonHelper : Form
    {
        private ObroNia m_frmParent;

        /// <summary>
        /// Does not show the window; ShowHelper does.
        /// </summary>
        public SpoonHelper(ObroNia frmParent)
        {
            InitializeComponent();

            m_frmParent = frmParent;
        }

        /// <summary>
        /// Keeps the focus where it is when the helper appears, e.g. on the phone's call screen.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the helper at the right edge of the screen, centred vertically, without taking
        /// the focus.
        /// </summary>
        public void ShowHelper()
        {
            Rectangle rcWorkingArea = Screen.PrimaryScreen.WorkingArea;

            this.Location = new Point(rcWorkingArea.Right - this.Width,
                rcWorkingArea.Top + (rcWorkingArea.Height - this.Height) / 2);
            this.Show();
        }

        private void SpoonHelper_MouseDown(object sender, MouseEventArgs e)
        {
            Hide();
            m_frmParent.Show();
            m_frmParent.Activate();
        }
    }
}
