namespace RenreDex
{
    partial class StartupPane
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
            this.pnlContent = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblTapBegin = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Black;
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Controls.Add(this.lblName);
            this.pnlContent.Controls.Add(this.lblVersion);
            this.pnlContent.Controls.Add(this.lblTapBegin);
            this.pnlContent.Location = new System.Drawing.Point(10, 49);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(200, 122);
            this.pnlContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 37);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(48, 48);
            this.picIcon.Paint += new System.Windows.Forms.PaintEventHandler(OptionsPane.picNew_Paint);
            this.picIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.lblName.ForeColor = System.Drawing.Color.Gold;
            this.lblName.Location = new System.Drawing.Point(66, 37);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(132, 30);
            this.lblName.Text = "ObroNia";
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblVersion.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVersion.Location = new System.Drawing.Point(66, 69);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(132, 21);
            this.lblVersion.Text = "Version 1.0 beta";
            this.lblVersion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // lblTapBegin
            // 
            this.lblTapBegin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTapBegin.ForeColor = System.Drawing.Color.Gold;
            this.lblTapBegin.Location = new System.Drawing.Point(0, 99);
            this.lblTapBegin.Name = "lblTapBegin";
            this.lblTapBegin.Size = new System.Drawing.Size(200, 21);
            this.lblTapBegin.Text = "Tap to begin";
            this.lblTapBegin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTapBegin.Visible = false;
            this.lblTapBegin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // StartupPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnlContent);
            this.Name = "StartupPane";
            this.Size = new System.Drawing.Size(220, 220);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            this.Resize += new System.EventHandler(this.StartupPane_Resize);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblTapBegin;
    }
}
