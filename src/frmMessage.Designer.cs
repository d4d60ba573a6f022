namespace HR_4P_Programmer
{
    public class frmMessage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool Cancelled;

        public frmMessage()
        {
            InitializeComponent();
            Cancelled = false;
        }
        /// <summary>
        /// The message to display to the user.
        /// </summary>
        public string MessageText
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public bool isCancelled
        {
            get { return Cancelled; }
            set { Cancelled = value; }
        }

        public int pbByteCountValue
        {
            set { pbByteCount.Value = value; }
            get { return pbByteCount.Value; }
        }

        public int pbByteCountMax
        {
            set { this.pbByteCount.Maximum = value; }
            get { return pbByteCount.Maximum; }
        }

        public int pbLoadCountValue
        {
            set { this.pbLoadCount.Value = value; }
            get { return pbLoadCount.Value; }
        }

        public int pbLoadCountMax
        {
            set { this.pbLoadCount.Maximum = value; }
            get { return pbLoadCount.Maximum; }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Cancelled = true;
        }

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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbByteCount = new System.Windows.Forms.ProgressBar();
            this.pbLoadCount = new System.Windows.Forms.ProgressBar();
            this.gbMessage = new System.Windows.Forms.GroupBox();
            this.gbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(6, 13);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(408, 18);
            this.lblMessage.TabIndex = 13;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.UseWaitCursor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(23, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.UseWaitCursor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // pbByteCount
            // 
            this.pbByteCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pbByteCount.Location = new System.Drawing.Point(167, 41);
            this.pbByteCount.Name = "pbByteCount";
            this.pbByteCount.Size = new System.Drawing.Size(250, 7);
            this.pbByteCount.Step = 1;
            this.pbByteCount.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbByteCount.TabIndex = 15;
            this.pbByteCount.UseWaitCursor = true;
            // 
            // pbLoadCount
            // 
            this.pbLoadCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pbLoadCount.Location = new System.Drawing.Point(167, 54);
            this.pbLoadCount.Name = "pbLoadCount";
            this.pbLoadCount.Size = new System.Drawing.Size(250, 7);
            this.pbLoadCount.Step = 1;
            this.pbLoadCount.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbLoadCount.TabIndex = 16;
            this.pbLoadCount.UseWaitCursor = true;
            // 
            // gbMessage
            // 
            this.gbMessage.BackColor = System.Drawing.Color.Transparent;
            this.gbMessage.Controls.Add(this.lblMessage);
            this.gbMessage.Controls.Add(this.btnCancel);
            this.gbMessage.Location = new System.Drawing.Point(3, 0);
            this.gbMessage.Margin = new System.Windows.Forms.Padding(0);
            this.gbMessage.Name = "gbMessage";
            this.gbMessage.Padding = new System.Windows.Forms.Padding(0);
            this.gbMessage.Size = new System.Drawing.Size(422, 74);
            this.gbMessage.TabIndex = 0;
            this.gbMessage.TabStop = false;
            this.gbMessage.UseWaitCursor = true;
            // 
            // frmMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::HR_4P_Programmer.Properties.Resources.PopUpBackground;
            this.ClientSize = new System.Drawing.Size(430, 80);
            this.ControlBox = false;
            this.Controls.Add(this.pbLoadCount);
            this.Controls.Add(this.pbByteCount);
            this.Controls.Add(this.gbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMessage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.gbMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pbByteCount;
        private System.Windows.Forms.ProgressBar pbLoadCount;
        private System.Windows.Forms.GroupBox gbMessage;
    }
}
