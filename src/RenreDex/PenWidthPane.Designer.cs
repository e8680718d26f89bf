namespace RenreDex
{
    partial class PenWidthPane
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad8 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rad1);
            this.panel1.Controls.Add(this.rad2);
            this.panel1.Controls.Add(this.rad3);
            this.panel1.Controls.Add(this.rad5);
            this.panel1.Controls.Add(this.rad8);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 172);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.Text = "Pen width:";
            // 
            // rad1
            // 
            this.rad1.BackColor = System.Drawing.Color.DimGray;
            this.rad1.ForeColor = System.Drawing.Color.Gold;
            this.rad1.Location = new System.Drawing.Point(3, 24);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(102, 20);
            this.rad1.TabIndex = 0;
            this.rad1.Text = "1 px";
            this.rad1.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.rad1.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.rad1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // rad2
            // 
            this.rad2.BackColor = System.Drawing.Color.DimGray;
            this.rad2.ForeColor = System.Drawing.Color.Gold;
            this.rad2.Location = new System.Drawing.Point(3, 46);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(102, 20);
            this.rad2.TabIndex = 1;
            this.rad2.Text = "2 px";
            this.rad2.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.rad2.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.rad2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // rad3
            // 
            this.rad3.BackColor = System.Drawing.Color.DimGray;
            this.rad3.ForeColor = System.Drawing.Color.Gold;
            this.rad3.Location = new System.Drawing.Point(3, 68);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(102, 20);
            this.rad3.TabIndex = 2;
            this.rad3.Text = "3 px";
            this.rad3.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.rad3.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.rad3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // rad5
            // 
            this.rad5.BackColor = System.Drawing.Color.DimGray;
            this.rad5.ForeColor = System.Drawing.Color.Gold;
            this.rad5.Location = new System.Drawing.Point(3, 90);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(102, 20);
            this.rad5.TabIndex = 3;
            this.rad5.Text = "5 px";
            this.rad5.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.rad5.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.rad5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // rad8
            // 
            this.rad8.BackColor = System.Drawing.Color.DimGray;
            this.rad8.ForeColor = System.Drawing.Color.Gold;
            this.rad8.Location = new System.Drawing.Point(3, 112);
            this.rad8.Name = "rad8";
            this.rad8.Size = new System.Drawing.Size(102, 20);
            this.rad8.TabIndex = 4;
            this.rad8.Text = "8 px";
            this.rad8.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.rad8.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.rad8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.DimGray;
            this.btnOK.ForeColor = System.Drawing.Color.Gold;
            this.btnOK.Location = new System.Drawing.Point(3, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(49, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.ForeColor = System.Drawing.Color.Gold;
            this.btnCancel.Location = new System.Drawing.Point(56, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(49, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // PenWidthPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gold;
            this.Controls.Add(this.panel1);
            this.Name = "PenWidthPane";
            this.Size = new System.Drawing.Size(110, 174);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad8;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
