namespace RenreDex
{
    partial class ResizePane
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
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad6 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.rad4);
            this.panel1.Controls.Add(this.rad5);
            this.panel1.Controls.Add(this.rad6);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(78, 174);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 18);
            this.label1.Text = "Reduce size:";
            // 
            // rad1
            // 
            this.rad1.Checked = true;
            this.rad1.ForeColor = System.Drawing.Color.Gold;
            this.rad1.Location = new System.Drawing.Point(2, 22);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(55, 20);
            this.rad1.TabIndex = 0;
            this.rad1.Text = "1";
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // rad2
            // 
            this.rad2.ForeColor = System.Drawing.Color.Gold;
            this.rad2.Location = new System.Drawing.Point(2, 41);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(55, 20);
            this.rad2.TabIndex = 0;
            this.rad2.TabStop = false;
            this.rad2.Text = "/2";
            this.rad2.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // rad3
            // 
            this.rad3.ForeColor = System.Drawing.Color.Gold;
            this.rad3.Location = new System.Drawing.Point(2, 60);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(55, 20);
            this.rad3.TabIndex = 0;
            this.rad3.TabStop = false;
            this.rad3.Text = "/3";
            this.rad3.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // rad4
            // 
            this.rad4.ForeColor = System.Drawing.Color.Gold;
            this.rad4.Location = new System.Drawing.Point(2, 79);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(55, 20);
            this.rad4.TabIndex = 0;
            this.rad4.TabStop = false;
            this.rad4.Text = "/4";
            this.rad4.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // rad5
            // 
            this.rad5.ForeColor = System.Drawing.Color.Gold;
            this.rad5.Location = new System.Drawing.Point(2, 98);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(55, 20);
            this.rad5.TabIndex = 0;
            this.rad5.TabStop = false;
            this.rad5.Text = "/5";
            this.rad5.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // rad6
            // 
            this.rad6.ForeColor = System.Drawing.Color.Gold;
            this.rad6.Location = new System.Drawing.Point(2, 117);
            this.rad6.Name = "rad6";
            this.rad6.Size = new System.Drawing.Size(55, 20);
            this.rad6.TabIndex = 0;
            this.rad6.TabStop = false;
            this.rad6.Text = "/6";
            this.rad6.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            this.rad6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.DimGray;
            this.btnOK.ForeColor = System.Drawing.Color.Gold;
            this.btnOK.Location = new System.Drawing.Point(3, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad1_KeyDown);
            // 
            // ResizePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gold;
            this.Controls.Add(this.panel1);
            this.Name = "ResizePane";
            this.Size = new System.Drawing.Size(80, 176);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad6;

    }
}
