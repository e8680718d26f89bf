using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenreDex
{
    /// <summary>
    /// Lets the user pick the pen width from a few fixed widths.
    /// </summary>
    public partial class PenWidthPane : UserControl
    {
        public delegate void DialogClosedDelegate(DialogResult nResult);
        public event DialogClosedDelegate DialogClosed;

        private int m_iPenWidth;
        private RadioButton[] m_arrRadWidths;

        public PenWidthPane(int iWidth)
        {
            InitializeComponent();

            m_iPenWidth = iWidth;

            // Each Tag holds the width its button offers.
            rad1.Tag = 1;
            rad2.Tag = 2;
            rad3.Tag = 3;
            rad5.Tag = 5;
            rad8.Tag = 8;
            m_arrRadWidths = new RadioButton[] { rad1, rad2, rad3, rad5, rad8 };

            // Checks the button of the current width, or the nearest one; on a tie the thinner.
            RadioButton radNearest = rad1;
            foreach (RadioButton rad in m_arrRadWidths)
            {
                if (Math.Abs((int)rad.Tag - iWidth) < Math.Abs((int)radNearest.Tag - iWidth))
                {
                    radNearest = rad;
                }
            }
            radNearest.Checked = true;
        }

        /// <summary>
        /// The width chosen on OK; until then, and after Cancel, the width the pane was made with.
        /// </summary>
        public int PenWidthEx
        {
            get { return m_iPenWidth; }
        }

        private void CloseOK()
        {
            foreach (RadioButton rad in m_arrRadWidths)
            {
                if (rad.Checked)
                {
                    m_iPenWidth = (int)rad.Tag;
                    break;
                }
            }

            if (DialogClosed != null)
            {
                DialogClosed(DialogResult.OK);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CloseOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (DialogClosed != null)
            {
                DialogClosed(DialogResult.Cancel);
            }
        }

        private void btnOK_LostFocus(object sender, EventArgs e)
        {
            Control controlSender = sender as Control;
            controlSender.BackColor = Color.DimGray;
            controlSender.ForeColor = Color.Gold;
        }

        private void btnOK_GotFocus(object sender, EventArgs e)
        {
            Control controlSender = sender as Control;
            controlSender.BackColor = Color.Gold;
            controlSender.ForeColor = Color.Black;
        }

        /// <summary>
        /// Up and Down move focus among the pane's controls, wrapping at the ends; Return acts
        /// like OK, except on Cancel. tabStopOnly is false because only the checked radio button
        /// is a tab stop, and Up/Down must reach the others too.
        /// </summary>
        private void Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                SelectNextControl(sender as Control, true, false, true, true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectNextControl(sender as Control, false, false, true, true);
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (sender == btnCancel)
                {
                    btnCancel_Click(sender, EventArgs.Empty);
                    return;
                }

                // Moving the focus onto a radio button does not check it under Mono, so Return
                // takes the focused width.
                RadioButton radSender = sender as RadioButton;
                if (radSender != null)
                {
                    radSender.Checked = true;
                }

                CloseOK();
            }
        }
    }
}
