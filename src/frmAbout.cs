/*
 * Shows a fixed-size, always-on-top About dialog whose title, version and description labels are
 * filled at load time from the running executable's version resource, next to a picture, a
 * disclaimer and a link label. The form's Paint handler draws a red rule across the thin panel
 * above the disclaimer, and clicking the link hands its address to explorer.exe. The OK button has
 * no click handler; its DialogResult of OK is what ends the dialog when it is shown modally.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;


namespace HR_4P_Programmer
{
    public class frmAbout : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblAboutDescription;
        private System.Windows.Forms.Label lblAboutDisclaimer;
        private System.Windows.Forms.Panel panelAbout;
        private System.Windows.Forms.Label lblAboutTitle;
        private System.Windows.Forms.Label lblAboutVersion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLblCyleZa;

        public frmAbout()
        {
            InitializeComponent();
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

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.lblAboutDescription = new System.Windows.Forms.Label();
            this.lblAboutDisclaimer = new System.Windows.Forms.Label();
            this.panelAbout = new System.Windows.Forms.Panel();
            this.lblAboutTitle = new System.Windows.Forms.Label();
            this.lblAboutVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLblCyleZa = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(373, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblAboutDescription
            // 
            this.lblAboutDescription.AutoSize = true;
            this.lblAboutDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblAboutDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutDescription.Location = new System.Drawing.Point(194, 82);
            this.lblAboutDescription.Name = "lblAboutDescription";
            this.lblAboutDescription.Size = new System.Drawing.Size(0, 15);
            this.lblAboutDescription.TabIndex = 6;
            // 
            // lblAboutDisclaimer
            // 
            this.lblAboutDisclaimer.BackColor = System.Drawing.Color.Transparent;
            this.lblAboutDisclaimer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutDisclaimer.Location = new System.Drawing.Point(12, 152);
            this.lblAboutDisclaimer.Name = "lblAboutDisclaimer";
            this.lblAboutDisclaimer.Size = new System.Drawing.Size(347, 83);
            this.lblAboutDisclaimer.TabIndex = 7;
            // 
            // panelAbout
            // 
            this.panelAbout.BackColor = System.Drawing.Color.Transparent;
            this.panelAbout.Location = new System.Drawing.Point(12, 138);
            this.panelAbout.Name = "panelAbout";
            this.panelAbout.Size = new System.Drawing.Size(436, 17);
            this.panelAbout.TabIndex = 8;
            // 
            // lblAboutTitle
            // 
            this.lblAboutTitle.AutoSize = true;
            this.lblAboutTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblAboutTitle.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutTitle.Location = new System.Drawing.Point(194, 12);
            this.lblAboutTitle.Name = "lblAboutTitle";
            this.lblAboutTitle.Size = new System.Drawing.Size(0, 18);
            this.lblAboutTitle.TabIndex = 9;
            // 
            // lblAboutVersion
            // 
            this.lblAboutVersion.AutoSize = true;
            this.lblAboutVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblAboutVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutVersion.Location = new System.Drawing.Point(197, 55);
            this.lblAboutVersion.Name = "lblAboutVersion";
            this.lblAboutVersion.Size = new System.Drawing.Size(0, 15);
            this.lblAboutVersion.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::HR_4P_Programmer.Properties.Resources.CYVEDOR_Pix;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(105, 111);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // linkLblCyleZa
            // 
            this.linkLblCyleZa.AutoSize = true;
            this.linkLblCyleZa.Location = new System.Drawing.Point(194, 116);
            this.linkLblCyleZa.Name = "linkLblCyleZa";
            this.linkLblCyleZa.Size = new System.Drawing.Size(145, 13);
            this.linkLblCyleZa.TabIndex = 12;
            this.linkLblCyleZa.TabStop = true;
            this.linkLblCyleZa.Text = "http://www.cyleza.example";
            this.linkLblCyleZa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCyleZa_LinkClicked);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 244);
            this.ControlBox = false;
            this.Controls.Add(this.linkLblCyleZa);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblAboutVersion);
            this.Controls.Add(this.lblAboutTitle);
            this.Controls.Add(this.panelAbout);
            this.Controls.Add(this.lblAboutDisclaimer);
            this.Controls.Add(this.lblAboutDescription);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About HR-4P Programmer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void frmAbout_Load(object sender, EventArgs e)
        {

            // The three labels are AutoSize with a zero width in the designer, so they only take
            // up space once this version text is assigned.
            lblAboutTitle.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).ProductName;
            lblAboutVersion.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            lblAboutDescription.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).LegalCopyright;
            lblAboutDisclaimer.Text = "Warning: The information disclosed herein was originated by, and is the property of, CyleZa" + System.Environment.NewLine +
            System.Environment.NewLine + "CyleZa reserves all patent, proprietary, design, use, sale, manufacturing and reproduction rights thereto.";
        }

        /// <summary>
        /// Redraws the rule each time the form paints, so it comes back after the dialog is covered
        /// and uncovered.
        /// </summary>
        private void frmAbout_Paint(object sender, PaintEventArgs e)
        {
            // Draws on the panel's own surface rather than on e.Graphics, which belongs to the
            // form; the Graphics made here is disposed below, while Pens.Red is a shared stock pen
            // and is not.
            Graphics g = panelAbout.CreateGraphics();
            Pen myPen = Pens.Red;
            g.DrawLine(myPen, 1, 3, 444, 3);
            g.Dispose();

        }

        private void linkLblCyleZa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link visited so the label switches to its visited colour before the
            // address is passed to explorer.exe as its argument.
            e.Link.Visited = true;
            System.Diagnostics.Process.Start("explorer.exe","http://www.cyleza.example");
        }
    }
}
