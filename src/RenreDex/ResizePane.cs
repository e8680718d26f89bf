/*
 * Lets the user pick a reduction factor from six radio buttons, and reloads the file into the
 * given WritingControl at that factor each time the choice changes. All six buttons share one
 * CheckedChanged handler and, together with the OK button, one KeyDown handler. OK or the Return
 * key raises SizeSetCompleted. m_radCurrChecked remembers the button whose factor was last
 * applied.
 */
using System;
using System.Windows.Forms;


namespace RenreDex
{
    public partial class ResizePane : UserControl
    {
        /// <summary>
        /// Starts as rad1, the button the designer checks, so the starting selection causes no
        /// reload.
        /// </summary>
        private RadioButton m_radCurrChecked;
        private WritingControl m_wndSignature;
        public delegate void SizeSetCompletedDelegate();
        public event SizeSetCompletedDelegate SizeSetCompleted;

        private string m_strFileName = "";

        public ResizePane(string strFileName , WritingControl objControl)
        {
            InitializeComponent();

            m_radCurrChecked = this.rad1;

            m_strFileName = strFileName;
            m_wndSignature = objControl;
            
            
        }

        /// <summary>
        /// Sets the smart focus.
        /// </summary>
        public void SetSmartFocus()
        {
            rad1.Focus();
        }


        private void btnOK_LostFocus(object sender, EventArgs e)
        {
        }

        private void btnOK_GotFocus(object sender, EventArgs e)
        {
        }

        

        private void Controls_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Switching buttons raises CheckedChanged twice, once for the button being cleared and
        /// once for the one being set. The comparison with m_radCurrChecked lets only one of the
        /// two calls reload, and the chain stops at the first checked button.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rad1.Checked && rad1 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 1.0f);
                    m_radCurrChecked = rad1;
                }
                else if (rad2.Checked && rad2 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 2.0f);
                    m_radCurrChecked = rad2;
                }
                
                else if (rad3.Checked && rad3 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 3.0f);
                    m_radCurrChecked = rad3;
                }
                else if (rad4.Checked && rad4 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 4.0f);
                    m_radCurrChecked = rad4;
                }
                else if (rad5.Checked && rad5 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 5.0f);
                    m_radCurrChecked = rad5;
                }
                else if (rad6.Checked && rad6 != m_radCurrChecked)
                {
                    m_wndSignature.LoadFromFile(m_strFileName, 6.0f);
                    m_radCurrChecked = rad6;
                }
            }
            catch (Exception exp)
            {
                // After a failed load m_radCurrChecked keeps the old button, so the next change
                // tries again; the error is shown and the cursor is reset.
                MessageBox.Show(exp.Message + "\nPlease try again.", ResManager.IDS_PRODUCT_NAME);
                Cursor.Current = Cursors.Default;
                GC.Collect();
            }
        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (SizeSetCompleted != null)
            {
                SizeSetCompleted();
            }
        }

        private void rad1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Moves focus forward through tab-stop controls, including nested ones, and wraps
                // at the end; Up moves backward.
                this.SelectNextControl(sender as Control, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.SelectNextControl(sender as Control, false, true, true, true);

            }
            else if (e.KeyCode == Keys.Return)
            {
                if (SizeSetCompleted != null)
                {
                    SizeSetCompleted();
                }

            }
        }

    }
}
