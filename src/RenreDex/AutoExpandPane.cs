using System;
using System.Windows.Forms;

namespace RenreDex
{
    /// <summary>
    /// Tells whether auto-expand is now on or off, and closes by itself once its timer runs out.
    /// </summary>
    public partial class AutoExpandPane : UserControl
    {
        public delegate void DialogClosedDelegate();
        public event DialogClosedDelegate DialogClosed;

        public AutoExpandPane(bool bEnabled)
        {
            InitializeComponent();

            lblState.Text = bEnabled ? "Auto-expand is on" : "Auto-expand is off";
        }

        /// <summary>
        /// True starts the countdown to closing (again from the start if it was running); false
        /// stops it.
        /// </summary>
        public void SetTimer(bool bEnable)
        {
            timerClose.Enabled = false;
            timerClose.Enabled = bEnable;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the pane closes once only.
            timerClose.Enabled = false;

            if (DialogClosed != null)
            {
                DialogClosed();
            }
        }
    }
}
