namespace RenreDex
{
    partial class frmList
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_wndList = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.picLoad = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_wndList
            // 
            this.m_wndList.BackColor = System.Drawing.Color.Black;
            this.m_wndList.Columns.Add(this.colName);
            this.m_wndList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wndList.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.m_wndList.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.m_wndList.FullRowSelect = true;
            this.m_wndList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_wndList.Location = new System.Drawing.Point(0, 0);
            this.m_wndList.Name = "m_wndList";
            this.m_wndList.Size = new System.Drawing.Size(234, 105);
            this.m_wndList.TabIndex = 0;
            this.m_wndList.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 200;
            // 
            // pnlFrame
            // 
            this.pnlFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFrame.BackColor = System.Drawing.Color.Gold;
            this.pnlFrame.Controls.Add(this.m_wndList);
            this.pnlFrame.Controls.Add(this.pnlBottom);
            this.pnlFrame.Location = new System.Drawing.Point(3, 34);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(234, 149);
            // 
            // picLoad
            // 
            this.picLoad.Location = new System.Drawing.Point(4, 189);
            this.picLoad.Name = "picLoad";
            this.picLoad.Size = new System.Drawing.Size(48, 48);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 105);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(234, 44);
            // 
            // frmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 240);
            this.Controls.Add(this.picLoad);
            this.Controls.Add(this.pnlFrame);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.Name = "frmList";
            this.Text = "frmList";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmList_Load);
            this.pnlFrame.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView m_wndList;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Panel pnlFrame;
        private System.Windows.Forms.PictureBox picLoad;
        private System.Windows.Forms.Panel pnlBottom;
        

    }
}
