namespace RenreDex
{
    partial class NoteSave
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtNoteName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnPinReminder;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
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
            this.txtNoteName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnPinReminder = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNoteName
            // 
            this.txtNoteName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoteName.BackColor = System.Drawing.Color.DimGray;
            this.txtNoteName.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtNoteName.ForeColor = System.Drawing.Color.Gold;
            this.txtNoteName.Location = new System.Drawing.Point(3, 22);
            this.txtNoteName.Name = "txtNoteName";
            this.txtNoteName.Size = new System.Drawing.Size(194, 29);
            this.txtNoteName.TabIndex = 0;
            this.txtNoteName.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.txtNoteName.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.txtNoteName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 38);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 22);
            this.label1.Text = "Save As:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.DimGray;
            this.btnOK.ForeColor = System.Drawing.Color.Gold;
            this.btnOK.Location = new System.Drawing.Point(3, 58);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.BackColor = System.Drawing.Color.DimGray;
            this.btnBrowse.ForeColor = System.Drawing.Color.Gold;
            this.btnBrowse.Location = new System.Drawing.Point(3, 110);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(194, 25);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Save As (Browse)...";
            this.btnBrowse.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnBrowse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.ForeColor = System.Drawing.Color.Gold;
            this.btnCancel.Location = new System.Drawing.Point(104, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(3, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 22);
            this.label2.Text = "Advanced Options";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.Color.DimGray;
            this.btnSend.ForeColor = System.Drawing.Color.Gold;
            this.btnSend.Location = new System.Drawing.Point(3, 142);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(93, 25);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Save && Send";
            this.btnSend.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnPinReminder
            // 
            this.btnPinReminder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPinReminder.BackColor = System.Drawing.Color.DimGray;
            this.btnPinReminder.ForeColor = System.Drawing.Color.Gold;
            this.btnPinReminder.Location = new System.Drawing.Point(104, 142);
            this.btnPinReminder.Name = "btnPinReminder";
            this.btnPinReminder.Size = new System.Drawing.Size(93, 25);
            this.btnPinReminder.TabIndex = 3;
            this.btnPinReminder.Text = "Pin Note";
            this.btnPinReminder.LostFocus += new System.EventHandler(this.btnOK_LostFocus);
            this.btnPinReminder.Click += new System.EventHandler(this.btnPinReminder_Click);
            this.btnPinReminder.GotFocus += new System.EventHandler(this.btnOK_GotFocus);
            this.btnPinReminder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // NoteSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.txtNoteName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnPinReminder);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Name = "NoteSave";
            this.Size = new System.Drawing.Size(200, 180);
            this.Click += new System.EventHandler(this.NoteSave_Click);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
