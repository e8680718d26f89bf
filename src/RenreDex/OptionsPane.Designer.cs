namespace RenreDex
{
    partial class OptionsPane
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
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmboMaxWidth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmboMaxHeight = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkShowHelper = new System.Windows.Forms.CheckBox();
            this.pnlTabsFrame = new System.Windows.Forms.Panel();
            this.wndTabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabNote = new System.Windows.Forms.TabPage();
            this.picGeneral = new System.Windows.Forms.PictureBox();
            this.picNote = new System.Windows.Forms.PictureBox();
            this.picAbout = new System.Windows.Forms.PictureBox();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.tabExit = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.picNew = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.btnExitApp = new System.Windows.Forms.Button();
            this.pnlTabsFrame.SuspendLayout();
            this.wndTabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabNote.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.tabExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(4, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 21);
            this.label3.Text = "General Options:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 18);
            this.label1.Text = "Note Maximum Size:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.Color.DimGray;
            this.btnOK.ForeColor = System.Drawing.Color.Gold;
            this.btnOK.Location = new System.Drawing.Point(6, 177);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 28);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.ForeColor = System.Drawing.Color.Gold;
            this.btnCancel.Location = new System.Drawing.Point(121, 177);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // cmboMaxWidth
            // 
            this.cmboMaxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.cmboMaxWidth.BackColor = System.Drawing.Color.DimGray;
            this.cmboMaxWidth.ForeColor = System.Drawing.Color.Gold;
            this.cmboMaxWidth.Location = new System.Drawing.Point(86, 27);
            this.cmboMaxWidth.Name = "cmboMaxWidth";
            this.cmboMaxWidth.Size = new System.Drawing.Size(131, 22);
            this.cmboMaxWidth.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gold;
            this.label2.Location = new System.Drawing.Point(3, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 23);
            this.label2.Text = "Max Width:";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Gold;
            this.label4.Location = new System.Drawing.Point(3, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 23);
            this.label4.Text = "Max Height:";
            // 
            // cmboMaxHeight
            // 
            this.cmboMaxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.cmboMaxHeight.BackColor = System.Drawing.Color.DimGray;
            this.cmboMaxHeight.ForeColor = System.Drawing.Color.Gold;
            this.cmboMaxHeight.Location = new System.Drawing.Point(86, 52);
            this.cmboMaxHeight.Name = "cmboMaxHeight";
            this.cmboMaxHeight.Size = new System.Drawing.Size(131, 22);
            this.cmboMaxHeight.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(3, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(223, 21);
            this.label5.Text = "*When auto-expand enabled";
            // 
            // chkShowHelper
            // 
            this.chkShowHelper.ForeColor = System.Drawing.Color.Gold;
            this.chkShowHelper.Location = new System.Drawing.Point(4, 28);
            this.chkShowHelper.Name = "chkShowHelper";
            this.chkShowHelper.Size = new System.Drawing.Size(224, 18);
            this.chkShowHelper.TabIndex = 16;
            this.chkShowHelper.Text = "Show ObroNia helper on calls";
            // 
            // pnlTabsFrame
            // 
            this.pnlTabsFrame.BackColor = System.Drawing.Color.Gray;
            this.pnlTabsFrame.Controls.Add(this.wndTabControl);
            this.pnlTabsFrame.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTabsFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlTabsFrame.Name = "pnlTabsFrame";
            this.pnlTabsFrame.Size = new System.Drawing.Size(223, 124);
            // 
            // wndTabControl
            // 
            this.wndTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wndTabControl.Controls.Add(this.tabGeneral);
            this.wndTabControl.Controls.Add(this.tabNote);
            this.wndTabControl.Controls.Add(this.tabAbout);
            this.wndTabControl.Controls.Add(this.tabExit);
            this.wndTabControl.Dock = System.Windows.Forms.DockStyle.None;
            this.wndTabControl.Location = new System.Drawing.Point(0, 0);
            this.wndTabControl.Name = "wndTabControl";
            this.wndTabControl.SelectedIndex = 0;
            this.wndTabControl.Size = new System.Drawing.Size(223, 146);
            this.wndTabControl.TabIndex = 0;
            this.wndTabControl.SelectedIndexChanged += new System.EventHandler(this.wndTabControl_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackColor = System.Drawing.Color.Black;
            this.tabGeneral.Controls.Add(this.chkShowHelper);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Location = new System.Drawing.Point(0, 0);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(223, 123);
            this.tabGeneral.Text = "General";
            // 
            // tabNote
            // 
            this.tabNote.BackColor = System.Drawing.Color.Black;
            this.tabNote.Controls.Add(this.label1);
            this.tabNote.Controls.Add(this.label2);
            this.tabNote.Controls.Add(this.cmboMaxHeight);
            this.tabNote.Controls.Add(this.cmboMaxWidth);
            this.tabNote.Controls.Add(this.label5);
            this.tabNote.Controls.Add(this.label4);
            this.tabNote.Location = new System.Drawing.Point(0, 0);
            this.tabNote.Name = "tabNote";
            this.tabNote.Size = new System.Drawing.Size(226, 123);
            this.tabNote.Text = "Note";
            // 
            // picGeneral
            // 
            this.picGeneral.Location = new System.Drawing.Point(7, 125);
            this.picGeneral.Name = "picGeneral";
            this.picGeneral.Size = new System.Drawing.Size(48, 48);
            this.picGeneral.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
            this.picGeneral.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
            // 
            // picNote
            // 
            this.picNote.Location = new System.Drawing.Point(56, 125);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(48, 48);
            this.picNote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
            this.picNote.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
            // 
            // picAbout
            // 
            this.picAbout.Location = new System.Drawing.Point(105, 125);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(48, 48);
            this.picAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
            this.picAbout.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
            // 
            // picExit
            // 
            this.picExit.Location = new System.Drawing.Point(154, 125);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(48, 48);
            this.picExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
            this.picExit.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
            // 
            // tabAbout
            // 
            this.tabAbout.BackColor = System.Drawing.Color.Black;
            this.tabAbout.Controls.Add(this.linkLabel2);
            this.tabAbout.Controls.Add(this.linkLabel1);
            this.tabAbout.Controls.Add(this.label6);
            this.tabAbout.Controls.Add(this.picNew);
            this.tabAbout.Controls.Add(this.label9);
            this.tabAbout.Controls.Add(this.label7);
            this.tabAbout.Controls.Add(this.label8);
            this.tabAbout.Location = new System.Drawing.Point(0, 0);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Size = new System.Drawing.Size(226, 123);
            this.tabAbout.Text = "tabPage1";
            this.tabAbout.Click += new System.EventHandler(this.tabAbout_Click);
            // 
            // tabExit
            // 
            this.tabExit.BackColor = System.Drawing.Color.Black;
            this.tabExit.Controls.Add(this.btnExitApp);
            this.tabExit.Location = new System.Drawing.Point(0, 0);
            this.tabExit.Name = "tabExit";
            this.tabExit.Size = new System.Drawing.Size(223, 123);
            this.tabExit.Text = "tabExit";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(72, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 21);
            this.label6.Text = "Version 1.0 beta";
            // 
            // picNew
            // 
            this.picNew.Location = new System.Drawing.Point(21, 1);
            this.picNew.Name = "picNew";
            this.picNew.Size = new System.Drawing.Size(48, 48);
            this.picNew.Paint += new System.Windows.Forms.PaintEventHandler(OptionsPane.picNew_Paint);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(3, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(220, 21);
            this.label7.Text = "Created by Jane Doe";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.label8.ForeColor = System.Drawing.Color.Gold;
            this.label8.Location = new System.Drawing.Point(72, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(149, 32);
            this.label8.Text = "ObroNia";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.linkLabel1.ForeColor = System.Drawing.Color.Gold;
            this.linkLabel1.Location = new System.Drawing.Point(3, 98);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(220, 18);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.Text = "www.notes-vendor.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(6, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 21);
            this.label9.Text = "For feedback:";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(95, 75);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(130, 18);
            this.linkLabel2.TabIndex = 8;
            this.linkLabel2.Text = "feedback@notes-vendor.example";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // btnExitApp
            // 
            this.btnExitApp.BackColor = System.Drawing.Color.DimGray;
            this.btnExitApp.ForeColor = System.Drawing.Color.Gold;
            this.btnExitApp.Location = new System.Drawing.Point(29, 32);
            this.btnExitApp.Name = "btnExitApp";
            this.btnExitApp.Size = new System.Drawing.Size(168, 35);
            this.btnExitApp.TabIndex = 0;
            this.btnExitApp.Text = "Exit ObroNia";
            this.btnExitApp.Click += new System.EventHandler(this.btnExitApp_Click);
            // 
            // OptionsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.picGeneral);
            this.Controls.Add(this.picNote);
            this.Controls.Add(this.picExit);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.pnlTabsFrame);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "OptionsPane";
            this.Size = new System.Drawing.Size(223, 210);
            this.pnlTabsFrame.ResumeLayout(false);
            this.wndTabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabNote.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabExit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmboMaxWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmboMaxHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkShowHelper;
        private System.Windows.Forms.Panel pnlTabsFrame;
        private System.Windows.Forms.TabControl wndTabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabNote;
        private System.Windows.Forms.PictureBox picGeneral;
        private System.Windows.Forms.PictureBox picNote;
        private System.Windows.Forms.PictureBox picAbout;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.TabPage tabExit;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picNew;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button btnExitApp;
    }
}
