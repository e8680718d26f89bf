using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenreDex
{
    /// <summary>
    /// Covers the canvas with the program's icon, name and version, at start and from About. A
    /// tap anywhere on it closes it.
    /// </summary>
    public partial class StartupPane : UserControl
    {
        public delegate void DialogClosedDelegate();
        public event DialogClosedDelegate DialogClosed;

        private bool m_bTapBeginVisible = false;

        public StartupPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows or hides the "Tap to begin" line. Kept in a field because a label's Visible reads
        /// false until the pane itself is shown.
        /// </summary>
        public bool TapBeginVisible
        {
            get { return m_bTapBeginVisible; }
            set
            {
                m_bTapBeginVisible = value;
                lblTapBegin.Visible = value;
            }
        }

        /// <summary>
        /// Keeps the content centred whatever size the opener gives the pane.
        /// </summary>
        private void StartupPane_Resize(object sender, EventArgs e)
        {
            pnlContent.Location = new Point((this.Width - pnlContent.Width) / 2,
                (this.Height - pnlContent.Height) / 2);
        }

        /// <summary>
        /// Wired to the pane and to every child, so a tap anywhere closes it.
        /// </summary>
        private void Controls_MouseDown(object sender, MouseEventArgs e)
        {
            if (DialogClosed != null)
            {
                DialogClosed();
            }
        }
    }
}
