/*
 * Shows the configuration strings and IR memory locations read-only, in a fixed-width text box.
 * The caller stores them one at a time through SetCfgStr, IRNm and IRStr before showing the
 * dialog, and frmConfig_Load prints them when the form loads, so values set after loading do not
 * appear. Each IR name arrives as hex text and is decoded to characters, while the IR data text is
 * printed as given. Upload and Close only set the dialog result, and any upload is left to the
 * caller.
 */
using System;
using System.Windows.Forms;


namespace HR_4P_Programmer
{
    /// <summary>
    /// Lists the ten configuration strings and the 32 IR memory locations that the main form
    /// hands in. Upload closes the dialog with DialogResult.Yes, Close with DialogResult.Cancel.
    /// </summary>
    public class frmConfig : Form
    {
        private const int USERSTR_COUNT = 10;
        private const int IRMEMLOCATIONS = 32;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox rtbShowConfig;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnClose;

        private string[] CfgStr = new string[USERSTR_COUNT];
        private string[] IRName = new string[IRMEMLOCATIONS];
        private string[] IRData = new string[IRMEMLOCATIONS];

        public frmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index must be 0 to 9; any other value throws IndexOutOfRangeException from the array.
        /// </summary>
        public void SetCfgStr(int Index, string Value)
        {
            CfgStr[Index] = Value;
        }

        /// <summary>
        /// Index must be 0 to 31. Value is the hex text that frmConfig_Load decodes into the name.
        /// </summary>
        public void IRNm(int Index, string Value)
        {
            IRName[Index] = Value;
        }

        public void IRStr(int Index, string Value)
        {
            IRData[Index] = Value;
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
            this.rtbShowConfig = new System.Windows.Forms.RichTextBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rtbShowConfig
            // 
            this.rtbShowConfig.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbShowConfig.Location = new System.Drawing.Point(12, 12);
            this.rtbShowConfig.Name = "rtbShowConfig";
            this.rtbShowConfig.ReadOnly = true;
            this.rtbShowConfig.Size = new System.Drawing.Size(600, 400);
            this.rtbShowConfig.TabIndex = 0;
            this.rtbShowConfig.Text = "";
            this.rtbShowConfig.WordWrap = false;
            // 
            // btnUpload
            // 
            this.btnUpload.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnUpload.Location = new System.Drawing.Point(456, 422);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(537, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmConfig
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 457);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.rtbShowConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private void frmConfig_Load(object sender, EventArgs e)
        {
            string Name;

            rtbShowConfig.Clear();
            for (int i = 0; i < USERSTR_COUNT; i++)
            {
                // A string that was never set prints as nothing after the colon, because
                // concatenating null gives an empty string.
                rtbShowConfig.AppendText("String " + (i + 1).ToString() + ":" + CfgStr[i] + "\r\n");
            }
            rtbShowConfig.AppendText("\r\n");
            for (int i = 0; i < IRMEMLOCATIONS; i++)
            {
                // The name is held as 16 hex digits, two for each of its 8 ASCII characters.
                Name = "";
                // A name that was never set, or that has fewer than 16 digits, shows as empty
                // brackets. Digits beyond the sixteenth are ignored.
                if (IRName[i] != null && IRName[i].Length >= 16)
                {
                    for (int n = 0; n < 16; n += 2)
                    {
                        // Each pair of digits is parsed as base 16, so "41" gives 65, which is
                        // 'A'. A pair that is not hex makes Convert throw FormatException out of
                        // the Load handler.
                        char c = Convert.ToChar(Convert.ToUInt32(IRName[i].Substring(n, 2), 16));
                        // NUL bytes are dropped wherever they occur. For example, a name with
                        // three letters followed by five "00" pairs shows as just the three
                        // letters.
                        if (c != '\0')
                            Name += c.ToString();
                    }
                }
                rtbShowConfig.AppendText("Location " + (i + 1).ToString() + " [" + Name + "] " + IRData[i] + "\r\n");
            }
        }
    }
}
