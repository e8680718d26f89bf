namespace RenreDex
{
    partial class ColorsPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFrame
            // 
            this.pnlFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFrame.BackColor = System.Drawing.Color.Black;
            this.pnlFrame.Controls.Add(this.m_wndList);
            this.pnlFrame.Controls.Add(this.lblTitle);
            this.pnlFrame.Location = new System.Drawing.Point(1, 1);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(148, 188);
            // 
            // m_wndList
            // 
            this.m_wndList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.m_wndList.BackColor = System.Drawing.Color.Black;
            this.m_wndList.Columns.Add(this.colName);
            this.m_wndList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wndList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.m_wndList.ForeColor = System.Drawing.Color.Gold;
            this.m_wndList.FullRowSelect = true;
            this.m_wndList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_wndList.Location = new System.Drawing.Point(0, 20);
            this.m_wndList.MultiSelect = false;
            this.m_wndList.Name = "m_wndList";
            this.m_wndList.Size = new System.Drawing.Size(148, 168);
            this.m_wndList.TabIndex = 0;
            this.m_wndList.View = System.Windows.Forms.View.Details;
            this.m_wndList.ItemActivate += new System.EventHandler(this.m_wndList_ItemActivate);
            // 
            // colName
            // 
            this.colName.Text = "Color";
            this.colName.Width = 124;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Black;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(148, 20);
            this.lblTitle.Text = "Pen Color:";
            // 
            // ColorsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gold;
            this.Controls.Add(this.pnlFrame);
            this.Name = "ColorsPane";
            this.Size = new System.Drawing.Size(150, 190);
            this.pnlFrame.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFrame;
        private System.Windows.Forms.ListView m_wndList;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Label lblTitle;
    }
}
