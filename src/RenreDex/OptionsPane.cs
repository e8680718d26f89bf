/*
 * Options panel where four icon boxes act as tab buttons over a tab control holding general,
 * note-size, about and exit pages. The constructor gives each icon box a Tag that is both its tab
 * index and its slot in the icon list. Clicking a box selects that tab, and repainting outlines
 * the selected box in gold. The OK, Cancel and Exit buttons do not close anything themselves; each
 * raises DialogClosed with OK, Cancel or Abort. The owner then reads EnableHelper, MaxWidth and
 * MaxHeight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RenreDex
{
    public partial class OptionsPane : UserControl
    {


        /// <summary>
        /// The handler receives OK, Cancel or Abort, depending on which button was pressed.
        /// </summary>
        public delegate void DialogClosedDelegate(DialogResult nDialogResult);

        private DialogClosedDelegate m_dlgDialogClosed;
        /// <summary>
        /// The add and remove accessors lock on this instance, so subscribers can be added or
        /// removed from several threads without losing a handler.
        /// </summary>
        public event DialogClosedDelegate DialogClosed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_dlgDialogClosed += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_dlgDialogClosed -= value; }
        }


        /// <summary>
        /// Indexed by the picture box Tag values 0 to 3, so the icons must be added in the same
        /// order as the tabs are added to wndTabControl.
        /// </summary>
        private List<Icon> m_lstPicIcons = new List<Icon>();


        public OptionsPane()
        {
            InitializeComponent();

            // Both lists hold separate SpoonSize instances; the setters below therefore match on
            // SizeValue, not on reference.
            cmboMaxWidth.Items.Add(new SpoonSize(1));
            cmboMaxWidth.Items.Add(new SpoonSize(2));
            cmboMaxWidth.Items.Add(new SpoonSize(4));
            cmboMaxWidth.Items.Add(new SpoonSize(6));
            cmboMaxWidth.Items.Add(new SpoonSize(8));

            cmboMaxHeight.Items.Add(new SpoonSize(1));
            cmboMaxHeight.Items.Add(new SpoonSize(2));
            cmboMaxHeight.Items.Add(new SpoonSize(4));
            cmboMaxHeight.Items.Add(new SpoonSize(6));
            cmboMaxHeight.Items.Add(new SpoonSize(8));

            // Each Tag must equal the index of the matching tab page (General 0, Note 1, About 2,
            // Exit 3); for example, picAbout with Tag 2 selects tabAbout.
            picGeneral.Tag = 0;
            picNote.Tag = 1;
            picAbout.Tag = 2;
            picExit.Tag = 3;

            m_lstPicIcons.Add(ResManager.General);
            m_lstPicIcons.Add(ResManager.NoteOptions);
            m_lstPicIcons.Add(ResManager.About);
            m_lstPicIcons.Add(ResManager.power);

        }

        public void SetSmartFocus()
        {
            this.Focus();
        }

        public bool EnableHelper
        {
            set { chkShowHelper.Checked = value; }
            get { return chkShowHelper.Checked; }
        }

        /// <summary>
        /// The getter returns null when nothing is selected, because casting a null SelectedItem
        /// gives null.
        /// </summary>
        public SpoonSize MaxHeight
        {
            get { return (SpoonSize)cmboMaxHeight.SelectedItem; }
            set
            {
                SpoonSize maxHeightSize;

                // The loop stops at the first item whose SizeValue matches. If no item matches,
                // the current selection is left unchanged.
                foreach (object objMaxHeightSizeItem in cmboMaxHeight.Items)
                {
                    maxHeightSize = objMaxHeightSizeItem as SpoonSize;

                    if (maxHeightSize.SizeValue == value.SizeValue)
                    {
                        cmboMaxHeight.SelectedItem = objMaxHeightSizeItem;
                        break;
                    }
                }
            }
        }

        public SpoonSize MaxWidth
        {
            get { return (SpoonSize)cmboMaxWidth.SelectedItem; }
            set
            {
                SpoonSize maxWidthSize;

                foreach (object objMaxwidthSizeItem in cmboMaxWidth.Items)
                {
                    maxWidthSize = objMaxwidthSizeItem as SpoonSize;

                    if (maxWidthSize.SizeValue == value.SizeValue)
                    {
                        cmboMaxWidth.SelectedItem = objMaxwidthSizeItem;
                        break;
                    }
                }
            }
        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            if (m_dlgDialogClosed != null)
            {
                m_dlgDialogClosed(DialogResult.OK);
            }
        }

        private void mnuCancel_Click(object sender, EventArgs e)
        {
            if (m_dlgDialogClosed != null)
            {
                m_dlgDialogClosed(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Paired with btnOK_GotFocus: a focused control gets a gold background with black text,
        /// and this handler restores the normal DimGray and gold colours.
        /// </summary>
        private void btnOK_LostFocus(object sender, EventArgs e)
        {
            Control controlSender = sender as Control;
            controlSender.BackColor = System.Drawing.Color.DimGray;
            controlSender.ForeColor = System.Drawing.Color.Gold;
        }

        private void btnOK_GotFocus(object sender, EventArgs e)
        {
            Control controlSender = sender as Control;
            controlSender.BackColor = System.Drawing.Color.Gold;
            controlSender.ForeColor = System.Drawing.Color.Black;
        }

        private void Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // The last argument enables wrapping, so pressing Down on the last control moves
                // focus back to the first one, and pressing Up on the first moves to the last.
                SelectNextControl(sender as Control, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectNextControl(sender as Control, false, true, true, true);
            }

        }


        private void picButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Setting SelectedIndex also raises SelectedIndexChanged. The explicit refreshes make
            // all four boxes redraw, so the gold outline moves to the clicked box.
            wndTabControl.SelectedIndex = (int)(sender as Control).Tag;

            picGeneral.Refresh();
            picNote.Refresh();
            picAbout.Refresh();
            picExit.Refresh();
        }


        private void picButton_Paint(object sender, PaintEventArgs e)
        {
            PictureBox picOption = sender as PictureBox;

            // The rectangle starts at (1,1) and is two pixels smaller than the box, so a 48-pixel
            // box gets an outline whose right and bottom edges fall on pixel 47, still inside the
            // box.
            if ((int)picOption.Tag == wndTabControl.SelectedIndex)
            {
                Pen pen = new Pen(System.Drawing.Color.Gold, 1F);
                e.Graphics.DrawRectangle(pen, 1, 1, picOption.Width - 2, picOption.Height - 2);
                pen.Dispose();
            }

            Icon picOptionImage = m_lstPicIcons[(int)picOption.Tag];

            // This centres the icon; for example, a 32-pixel icon in a 48-pixel box is drawn at
            // offset (48-32)/2 = 8.
            int iX = (picOption.Width - picOptionImage.Width) / 2;
            int iY = (picOption.Height - picOptionImage.Height) / 2;

            e.Graphics.DrawIcon(picOptionImage, iX, iY);

        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            
        }



        private void tabAbout_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
        
            // The session is disposed only after the compose form has been shown with a prefilled
            // subject and recipient and an empty body.
            Microsoft.WindowsMobile.PocketOutlook.OutlookSession session =  new Microsoft.WindowsMobile.PocketOutlook.OutlookSession();

        Microsoft.WindowsMobile.PocketOutlook.EmailMessage email =  new Microsoft.WindowsMobile.PocketOutlook.EmailMessage();
        email.Subject = "ObroNia feedback";
        email.To.Add(new Microsoft.WindowsMobile.PocketOutlook.Recipient("feedback@notes-vendor.example"));
        email.BodyText = "";

        Microsoft.WindowsMobile.PocketOutlook.MessagingApplication.DisplayComposeForm(email);
        session.Dispose();
        }

        /// <summary>
        /// Handles tab changes made by any route, so the highlighted icon box stays in step with
        /// the visible tab.
        /// </summary>
        private void wndTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            picGeneral.Refresh();
            picNote.Refresh();
            picAbout.Refresh();
            picExit.Refresh();
        }

        /// <summary>
        /// Also draws the icon of the startup pane and of the call helper.
        /// </summary>
        internal static void picNew_Paint(object sender, PaintEventArgs e)
        {
             PictureBox picOption = sender as PictureBox;


            // Unlike picButton_Paint, this ignores Tags and always draws the application icon,
            // centred in the same way.
            Icon picOptionImage = ResManager.applicationIcon;

            int iX = (picOption.Width - picOptionImage.Width) / 2;
            int iY = (picOption.Height - picOptionImage.Height) / 2;

            e.Graphics.DrawIcon(picOptionImage, iX, iY);
        }

        private void btnExitApp_Click(object sender, EventArgs e)
        {
            if (m_dlgDialogClosed != null)
            {
                m_dlgDialogClosed(DialogResult.Abort);
            }
        }

    }
}
