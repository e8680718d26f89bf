using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenreDex
{
    /// <summary>
    /// Lets the user pick the pen colour or the note colour from a short list of named colours.
    /// </summary>
    public partial class ColorsPane : UserControl
    {
        public delegate void DialogClosedDelegate(DialogResult nResult);
        public event DialogClosedDelegate DialogClosed;

        private bool m_bPenColor;
        private Color m_colSelected = Color.Empty;

        public ColorsPane(bool bPenColor)
        {
            InitializeComponent();

            m_bPenColor = bPenColor;
            lblTitle.Text = bPenColor ? "Pen Color:" : "Note Color:";

            AddColor(new SpoonColor(Color.White, "White"));
            AddColor(new SpoonColor(Color.Black, "Black"));
            AddColor(new SpoonColor(Color.Gold, "Gold"));
            AddColor(new SpoonColor(Color.Red, "Red"));
            AddColor(new SpoonColor(Color.Green, "Green"));
            AddColor(new SpoonColor(Color.Blue, "Blue"));
            AddColor(new SpoonColor(Color.Yellow, "Yellow"));
            AddColor(new SpoonColor(Color.Gray, "Gray"));
        }

        /// <summary>
        /// True when the pane was made for the pen colour, false for the note colour.
        /// </summary>
        public bool PenColorToConfigure
        {
            get { return m_bPenColor; }
        }

        /// <summary>
        /// The colour chosen; Color.Empty until an item has been chosen.
        /// </summary>
        public Color SelectedColor
        {
            get { return m_colSelected; }
        }

        private void AddColor(SpoonColor objColor)
        {
            ListViewItem item = new ListViewItem(objColor.ToString());
            item.Tag = objColor;
            m_wndList.Items.Add(item);
        }

        private void m_wndList_ItemActivate(object sender, EventArgs e)
        {
            if (m_wndList.SelectedItems.Count == 0)
            {
                return;
            }

            SpoonColor objColor = m_wndList.SelectedItems[0].Tag as SpoonColor;
            m_colSelected = objColor.Color;

            if (DialogClosed != null)
            {
                DialogClosed(DialogResult.OK);
            }
        }
    }
}
