/*
 * Handles the main form's menus, buttons and paint events: it saves the whole unit setup to a text
 * file, clears it, toggles and reads the serial RTS and CTS lines, shows or hides the IR test
 * fields by protocol, and packs the I/O and IR settings into hex bytes. IO_configuration and
 * IR_configuration build the hex lines that the save writes, and Init_IR_configuration unpacks an
 * IR byte back onto the controls. Check_firmware_compatibility reads the unit's first reply line
 * and sets ConnectedOkFlag and currentFirmware. It also sizes the IR record limits that the save,
 * protocol and I/O handlers later test. Device requests follow one pattern: check ConnectionReady,
 * reset flags, set rdType to the expected reply kind, then call SendCommand. UpdateRTSStatus and
 * UpdateCTSStatus read line states out of a reply string.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace HR_4P_Programmer
{
    public partial class frmMain
    {
        /// <summary>
        /// Writes the form's serial, user string, I/O and IR settings to a chosen .hrt file in a
        /// fixed line order. The order is: the mode, baud and parity combo indexes, the character
        /// delay, then each user string slot, the I/O and IR config hex, and then each IR memory
        /// location. A slot with no data writes only its list entry line, so the number of lines
        /// varies with the content. Cancelling the dialog leaves the file and the status bar
        /// untouched.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            string DataString;

            int TempLength;
            bool SizeError = false;

            // Runs only when a function slot was selected before (the index is not negative). It
            // runs before the dialog opens, so whatever it stores is in place before the loops
            // below read StartupString.
            if (prevFunctionIndex >= 0) Save_String_Setting();

            // Show the Dialog. 
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "ConfigIR Files(*.hrt)|*.hrt";

            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The chosen path is kept in the form field, and it stays set even if creating or
                // writing the file then fails.
                CYVEDORConfigIR = dlg.FileName;

                // A new path is first created empty. If that fails, the File.Exists check below is
                // false and nothing is written, so only the create error is shown.
                if (!File.Exists(CYVEDORConfigIR))
                {
                    try
                    {
                        using (StreamWriter sw = File.CreateText(CYVEDORConfigIR))
                        {
                        }
                    }
                    catch (Exception)
                    { MessageBox.Show("Error Creating File", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                }

                if (File.Exists(CYVEDORConfigIR))
                {
                    // Open the stream and write to it. 
                    try
                    {
                        // This StreamWriter constructor overwrites an existing file from the start
                        // rather than appending, so an older save is fully replaced.
                        using (StreamWriter sw = new StreamWriter(CYVEDORConfigIR))
                        {
                            sw.WriteLine(cboModeConfig.SelectedIndex);
                            sw.WriteLine(cboBaudConfig.SelectedIndex);
                            sw.WriteLine(cboParityConfig.SelectedIndex);
                            // The delay is written as the NumericUpDown's decimal value, unlike
                            // the three combo entries above, which are written as indexes.
                            sw.WriteLine(numCharDelay.Value);

                            // write the string data to file
                            for (i = 0; i < USERSTR_COUNT; i++)
                            {
                                // The list entry is written for every slot, whether or not the
                                // slot holds data.
                                sw.WriteLine(StartupList[i]);
                                DataString = ConvertUserStringToHex(StartupString[i]);
                                if (DataString != "")
                                {
                                    TempLength = DataString.Length / 2;  // don't include pre-append char count
                                    if (TempLength <= USERSTR_MAXSIZE)
                                    {
                                        // The byte count, taken as half the hex length, is
                                        // prefixed as two uppercase hex digits. For example, the
                                        // three-byte string "414243" is saved as "03414243". Only
                                        // counts up to USERSTR_MAXSIZE reach this line.
                                        UpdateString = TempLength.ToString("X2") + DataString;
                                        sw.WriteLine(UpdateString);
                                    }
                                    else
                                    {
                                        statusStrip.BackColor = Color.Red;
                                        // An oversize string is dropped from the file while the
                                        // save goes on. The red status stays after the save.
                                        statusStripMessageArea.Text = "Error: Configuration string exceeds 250 byte limit";
                                        SizeError = true;
                                    }
                                }
                            }

                            // Each is one line of bare hex, built from the current radio button,
                            // checkbox and protocol settings.
                            sw.WriteLine(IO_configuration());
                            sw.WriteLine(IR_configuration());
                            for (i = 0; i < IRMEMLOCATIONS; i++)
                            {
                                sw.WriteLine(IRList[i]);
                                // The name and data hex are stored together on one line, name
                                // first.
                                UpdateString = (IRNameArray[i] + IRStringArray[i]);
                                if ((UpdateString != "") && (UpdateString != null))
                                {
                                    // The limit is in hex characters, two per byte. IRLRNTOTALSIZE
                                    // is set from the connected firmware in
                                    // Check_firmware_compatibility, so the same IR data can pass
                                    // with newer firmware and be dropped with older firmware.
                                    if (UpdateString.Length <= IRLRNTOTALSIZE * 2)
                                        sw.WriteLine(UpdateString);
                                    else
                                    {
                                        statusStrip.BackColor = Color.Red;
                                        statusStripMessageArea.Text = "Error: Ir Data Exceeds Byte Limit";
                                        SizeError = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    { MessageBox.Show("Error Saving File", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                }

                // Clears the status unless a slot was dropped for its size, so that error stays
                // visible once the save ends.
                if (!SizeError)
                {
                    statusStrip.BackColor = SystemColors.Control;
                    statusStripMessageArea.Text = "";
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends RST with the reply kind set to Reset. Answering No
        /// sends nothing and leaves the status bar as it was.
        /// </summary>
        private void mnuItemReset_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to Reset the GALVARO-4P?", "Reset GALVARO-4P Unit", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {

                statusStrip.BackColor = SystemColors.Control;
                statusStripMessageArea.Text = "Resetting GALVARO-4P";

                ResetFlags();
                rdType = DataReadType.Reset;
                SendCommand("RST", DataReadType.Reset);
            }

        }

        /// <summary>
        /// Decodes the selected location's name, stored as hex pairs, into text; for example,
        /// "4142" becomes "AB". Exactly IRLRNNAMESIZE pairs are read, so a stored name needs at
        /// least that many. A location must also be selected, because index -1 is out of range for
        /// the array.
        /// </summary>
        private void cboIRMemoryLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ReadString;

            // The box is cleared first, so a blank or null name leaves it empty instead of showing
            // the previous location's name.
            txtBoxIRMemoryName.Text = "";
            if ((IRNameArray[cboIRMemoryLocation.SelectedIndex] != "") && (IRNameArray[cboIRMemoryLocation.SelectedIndex] != null))
            {
                ReadString = IRNameArray[cboIRMemoryLocation.SelectedIndex];
                for (int i = 0; i < IRLRNNAMESIZE; i++)
                {
                    // Each pair is parsed as base 16 and taken as a character code. A "00" pair,
                    // as written by NewToolStripMenuItem_Click, appends a NUL character rather
                    // than ending the name.
                    txtBoxIRMemoryName.Text += Convert.ToChar(Convert.ToUInt32(ReadString.Substring(0, 2), 16)).ToString();
                    ReadString = ReadString.Substring(2);
                }
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the path of the PDF beside the executable to explorer.exe. Only a failure
                // to start that process reaches the catch.
                Process.Start("explorer.exe", Application.StartupPath + "\\GALVARO-4P V2 Help.pdf");
            }
            catch (Exception)
            { MessageBox.Show("Error", "Help File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Hides the off-time label and box when the value is exactly 1, and shows them for any
        /// other value, such as 2.
        /// </summary>
        private void numPulse_ValueChanged(object sender, EventArgs e)
        {
            if (numPulse.Value == 1)
            {
                lblPulseOff.Visible = false;
                numPulseOff.Visible = false;
            }
            else
            {
                lblPulseOff.Visible = true;
                numPulseOff.Visible = true;
            }
        }

        /// <summary>
        /// Clears both the user strings and all IR locations. NewIRToolStripMenuItem_Click empties
        /// the names, but this handler sets each name to sixteen zero digits.
        /// cboIRMemoryLocation_SelectedIndexChanged therefore decodes these names as NUL characters
        /// instead of skipping them.
        /// </summary>
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            for (i = 0; i < USERSTR_COUNT; i++)
                StartupString[i] = "";
            rtbConfig.Clear();

            statusStrip.BackColor = SystemColors.Control;
            statusStripMessageArea.Text = "";

            txtBoxCmdConfig.Clear();
            chkBoxResend.Checked = false;
            // Both repeat states go back to 0 along with the resend checkbox.
            RepeatState[0] = 0;
            RepeatState[1] = 0;

            for (i = 0; i < IRMEMLOCATIONS; i++)
            {
                IRNameArray[i] = "0000000000000000";
                IRStringArray[i] = "";
            }
            rtbIRCommand.Clear();
            IRString = "";
            txtAltName.Text = "";
            lblIRAltName.Text = "";

            statusStrip.BackColor = SystemColors.Control;
            statusStripMessageArea.Text = "";
        }

        /// <summary>
        /// Clears only the user string side, leaving the IR arrays, the command box and the IR
        /// fields as they are.
        /// </summary>
        private void NewConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            for (i = 0; i < USERSTR_COUNT; i++)
                StartupString[i] = "";
            rtbConfig.Clear();

            statusStrip.BackColor = SystemColors.Control;
            statusStripMessageArea.Text = "";

            chkBoxResend.Checked = false;
            RepeatState[0] = 0;
            RepeatState[1] = 0;
        }

        /// <summary>
        /// Clears only the IR side. The names become empty strings, which the save loop skips
        /// (writing just the list line) and the name decoder treats as having no name.
        /// </summary>
        private void NewIRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            for (i = 0; i < IRMEMLOCATIONS; i++)
            {
                IRNameArray[i] = "";
                IRStringArray[i] = "";
            }

            txtBoxCmdConfig.Clear();
            rtbIRCommand.Clear();
            IRString = "";
            txtAltName.Text = "";
            lblIRAltName.Text = "";

            statusStrip.BackColor = SystemColors.Control;
            statusStripMessageArea.Text = "";
        }

        /// <summary>
        /// Turning this mode off sets both LEDs off. Turning it on changes nothing here, so the
        /// LEDs stay off until a read or a toggle updates them.
        /// </summary>
        private void radBtnRtsOutCtsIn_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnRtsOutCtsIn.Checked == false)
            {
                picBoxRTS.Image = Properties.Resources.LED_OFF;
                picBoxCTS.Image = Properties.Resources.LED_OFF;
            }
        }

        /// <summary>
        /// Asks the unit for its RTS state only after a reply has passed
        /// Check_firmware_compatibility. ConnectedOkFlag is cleared at the start of each check and
        /// set only when the signature matches.
        /// </summary>
        private void GetCurrentRTS()
        {
            if (ConnectionReady())
            {
                if (ConnectedOkFlag == true)
                {
                    ResetFlags();
                    // rdType is set to the same reply kind that is passed to SendCommand, and it
                    // is set before sending.
                    rdType = DataReadType.RTS;
                    SendCommand("RTS?", DataReadType.RTS);
                }
            }
        }

        /// <summary>
        /// Toggles RTS from the locally kept RTS_State. The LED and the state change before the
        /// unit answers, and UpdateRTSStatus later resets both from whatever the unit reports.
        /// </summary>
        private void btnRTS_Click(object sender, EventArgs e)
        {
            if (ConnectionReady())
            {
                ResetFlags();
                rdType = DataReadType.RTS;

                // A false state sends RTS1 and a true state sends RTS0. For example, after the
                // unit reports RTS0, the next click sends RTS1.
                if (RTS_State == false)
                {
                    picBoxRTS.Image = Properties.Resources.LED_ON;
                    RTS_State = true;
                    SendCommand("RTS1", DataReadType.RTS);
                    ShowOneMoment();
                }
                else
                {
                    picBoxRTS.Image = Properties.Resources.LED_OFF;
                    RTS_State = false;
                    SendCommand("RTS0", DataReadType.RTS);
                    ShowOneMoment();
                }
            }
        }

        private void btnCTS_Click(object sender, EventArgs e)
        {
            if (ConnectionReady())
            {
                statusStrip.BackColor = SystemColors.Control;
                // Unlike btnRTS_Click, this changes nothing on screen except the status text. The
                // LED is set later by UpdateCTSStatus from the reply.
                statusStripMessageArea.Text = "Reading CTS status ...";

                ResetFlags();
                rdType = DataReadType.CTS;
                SendCommand("CTS?", DataReadType.CTS);

                ShowOneMoment();
            }
        }

        /// <summary>
        /// Reads the single character after the first "CTS" in the reply. "CTS1" lights the LED,
        /// and "CTS0" or any other character turns it off. A reply with no "CTS" changes nothing,
        /// and one that ends right after the tag makes Substring throw. Unlike the RTS version, no
        /// state field is kept.
        /// </summary>
        private void UpdateCTSStatus(string Input)
        {
            int tagIndex = Input.IndexOf("CTS");

            if (tagIndex >= 0)
            {
                Input = Input.Substring((tagIndex + 3), 1);
                if (Input == "1")
                    picBoxCTS.Image = Properties.Resources.LED_ON1;
                else
                    picBoxCTS.Image = Properties.Resources.LED_OFF;
                    
            }
        }

        /// <summary>
        /// Parses the same way as UpdateCTSStatus, but also sets RTS_State. This keeps btnRTS_Click
        /// toggling from the unit's reported state rather than from the last click.
        /// </summary>
        private void UpdateRTSStatus(string Input)
        {
            int tagIndex = Input.IndexOf("RTS");

            if (tagIndex >= 0)
            {
                Input = Input.Substring((tagIndex + 3), 1);
                if (Input == "1")
                {
                    RTS_State = true;
                    picBoxRTS.Image = Properties.Resources.LED_ON;
                }
                else
                {
                    RTS_State = false;
                    picBoxRTS.Image = Properties.Resources.LED_OFF;
                }
            }
        }

        private void btnRTS_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnRTS, "Set RTS State");
        }

        private void btnCTS_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnCTS, "Read CTS State");
        }

        private void btnSingleUpload_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is rebuilt on each hover, so it names whichever function is
            // selected at that moment.
            toolTip.SetToolTip(this.btnSingleUpload, "Upload '" + cboFunctionConfig.Text + "' string");
        }

        private void btnSingleDownload_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnSingleDownload, "Download '" + cboFunctionConfig.Text + "' string");
        }

        private void btnUpload_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnUpload, "Upload all Configuration strings & IR codes");
        }

        private void btnDownload_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnDownload, "Download all Configuration strings & IR codes");
        }

        private void btnShowConfig_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnShowConfig, "Show all Configuration strings");
        }

        private void btnConnection_MouseHover(object sender, EventArgs e)
        {
            // Uses the button's current caption, so the tooltip follows whatever text the
            // connection button shows.
            toolTip.SetToolTip(this.btnConnection, this.btnConnection.Text + " serial communication");
        }

        private void btnIRStore_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnIRStore, "Upload IR code into '" + cboIRStore.Text + "'");
        }

        private void btnIRRecall_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnIRRecall, "Download IR code from '" + cboIRRecall.Text + "'");
        }

        private void grpBoxConfig_Paint(object sender, PaintEventArgs e)
        {
            // Draws on the paint event's Graphics. The divider coordinates are fixed pixel
            // positions matched to the layout.
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 93, 678, 93);
        }

        /// <summary>
        /// Draws a grid over the I/O group: horizontal rules at y 38, 64 and 89 across 230 pixels,
        /// and vertical rules every 32 pixels from x 100 to 196.
        /// </summary>
        private void grpBoxIOConfig_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 38, 230, 38);
            objGraphics.DrawLine(gray, 0, 64, 230, 64);
            objGraphics.DrawLine(gray, 0, 89, 230, 89);

            objGraphics.DrawLine(gray, 100, 7, 100, 116);
            objGraphics.DrawLine(gray, 132, 7, 132, 116);
            objGraphics.DrawLine(gray, 164, 7, 164, 116);
            objGraphics.DrawLine(gray, 196, 7, 196, 116);
        }

        /// <summary>
        /// The four panel handlers draw the same two 18-pixel rules, at y 23 and y 48.
        /// </summary>
        private void panelIOConfig1_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 23, 18, 23);
            objGraphics.DrawLine(gray, 0, 48, 18, 48);
        }

        private void panelIOConfig2_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 23, 18, 23);
            objGraphics.DrawLine(gray, 0, 48, 18, 48);
        }

        private void panelIOConfig3_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 23, 18, 23);
            objGraphics.DrawLine(gray, 0, 48, 18, 48);
        }

        private void panelIOConfig4_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 23, 18, 23);
            objGraphics.DrawLine(gray, 0, 48, 18, 48);
        }

        /// <summary>
        /// The status and control groups share one grid: a rule at y 38 and the same four columns
        /// as the configuration group, cut off at y 64.
        /// </summary>
        private void grpBoxIOStatus_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 38, 230, 38);

            objGraphics.DrawLine(gray, 100, 7, 100, 64);
            objGraphics.DrawLine(gray, 132, 7, 132, 64);
            objGraphics.DrawLine(gray, 164, 7, 164, 64);
            objGraphics.DrawLine(gray, 196, 7, 196, 64);
        }

        private void grpBoxIOControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 38, 230, 38);

            objGraphics.DrawLine(gray, 100, 7, 100, 64);
            objGraphics.DrawLine(gray, 132, 7, 132, 64);
            objGraphics.DrawLine(gray, 164, 7, 164, 64);
            objGraphics.DrawLine(gray, 196, 7, 196, 64);
        }

        /// <summary>
        /// One rule at y 38 and one column at x 47 split this group into four cells.
        /// </summary>
        private void grpBoxRTSCTS_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            Pen gray = Pens.LightGray;
            objGraphics.DrawLine(gray, 0, 38, 94, 38);

            objGraphics.DrawLine(gray, 47, 7, 47, 64);
        }

        /// <summary>
        /// Records the bounds of whichever form is active, which is not necessarily this one. When
        /// the application has no active form nothing is stored, and any exception is swallowed so
        /// that a move never shows an error.
        /// </summary>
        private void frmMain_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Form.ActiveForm != null))
                {
                    MainWindowLocation.X = Form.ActiveForm.Left;
                    MainWindowLocation.Y = Form.ActiveForm.Top;
                    MainWindowSize.X = Form.ActiveForm.Size.Width;
                    MainWindowSize.Y = Form.ActiveForm.Size.Height;
                }
            }
            catch { }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Called once on first show, so the stored location and size are filled before the
            // user moves the window.
            frmMain_LocationChanged(sender, e);
        }

        /// <summary>
        /// Switching the IR direction resets the learn/send button's caption and disables the
        /// button. It then runs IRProgram with the same flags as chkBoxIREnabled_Click: AllFlag
        /// cleared and IRProgramFlag set.
        /// </summary>
        private void radBtnIRInput_CheckedChanged(object sender, EventArgs e)
        {
            btnIRLearnSend.Text = "Learn";
            btnIRLearnSend.Enabled = false;
            AllFlag = false;
            IRProgramFlag = true;
            IRProgram();
        }

        /// <summary>
        /// Mirrors radBtnIRInput_CheckedChanged, with the Send caption.
        /// </summary>
        private void radBtnIROutput_CheckedChanged(object sender, EventArgs e)
        {
            btnIRLearnSend.Text = "Send";
            btnIRLearnSend.Enabled = false;
            AllFlag = false;
            IRProgramFlag = true;
            IRProgram();
        }

        /// <summary>
        /// Builds the I/O setup as two bytes of hex. The first byte holds only the flow control
        /// bit; the second holds two bits per input line.
        /// </summary>
        private string IO_configuration()
        {
            string Tempconfig;
            byte[] TempByte = com.HexToByte("00"); // clear bits

            Tempconfig = " ";

            // flow control preferences
            if (radBtnFlowControl.Checked == true)
                TempByte[0] &= 0xEF;
            else
                TempByte[0] |= 0x10;
            // Bit 4 (0x10) is set when the flow control option is off and left clear when it is
            // on. No other bit of this byte is used.
            Tempconfig += com.ByteToHex(TempByte);
            TempByte = com.HexToByte("00"); // clear bits

            if (radBtnInContact1.Checked == true)
                TempByte[0] |= 0x01;
            else if (radBtnInPower1.Checked == true)
                TempByte[0] |= 0x02;
            else // radBtnNone.Checked == true
                TempByte[0] |= 0x03;

            if (radBtnInContact2.Checked == true)
                TempByte[0] |= 0x04;
            else if (radBtnInPower2.Checked == true)
                TempByte[0] |= 0x08;
            else // radBtnNone.Checked == true
                TempByte[0] |= 0x0C;

            if (radBtnInContact3.Checked == true)
                TempByte[0] |= 0x10;
            else if (radBtnInPower3.Checked == true)
                TempByte[0] |= 0x20;
            else // radBtnNone.Checked == true
                TempByte[0] |= 0x30;

            if (radBtnInContact4.Checked == true)
                TempByte[0] |= 0x40;
            else if (radBtnInPower4.Checked == true)
                TempByte[0] |= 0x80;
            else // radBtnNone.Checked == true
                TempByte[0] |= 0xC0;

            // The leading space and any spaces from ByteToHex are removed after this, leaving only
            // hex digits.
            Tempconfig += com.ByteToHex(TempByte);
            Tempconfig = Tempconfig.Replace(" ", "");
            return Tempconfig;
        }

        /// <summary>
        /// Packs the IR settings into one byte of hex: bit 0 for enabled, bit 1 for output
        /// direction, and the protocol code in the upper four bits.
        /// </summary>
        private string IR_configuration()
        {
            string Tempconfig;
            int ProtocolSelect;
            byte[] ProtocolByte;
            byte[] TempByte ={ 0x00 }; // clear bits

            Tempconfig = " ";

            if (chkBoxIREnabled.Checked == true)
                TempByte[0] |= 0x01;
            else
                TempByte[0] &= 0xFE;

            if (radBtnIROutput.Checked == true)
                TempByte[0] |= 0x02;
            else
                TempByte[0] &= 0xFD;

            // Protocol indexes from 2 upward are shifted up by one. Indexes 0 and 1 give codes 0
            // and 1, index 2 gives 3, and index 3 gives 4. Init_IR_configuration undoes this.
            if (cboIRProtocol.SelectedIndex >= 2)
                ProtocolSelect = cboIRProtocol.SelectedIndex + 1;
            else
                ProtocolSelect = cboIRProtocol.SelectedIndex;
                
            // The code goes through two hex digits back to a byte and is then shifted into the
            // upper nibble. For example, enabled, output and index 3 give 0x40 | 0x03 = 0x43.
            ProtocolByte = com.HexToByte(ProtocolSelect.ToString("X2"));
            ProtocolByte[0] <<= 4;
            TempByte[0] |= ProtocolByte[0];

            Tempconfig += com.ByteToHex(TempByte);
            Tempconfig = Tempconfig.Replace(" ", "");
            return Tempconfig;
        }

        /// <summary>
        /// Reverses IR_configuration, setting the checkbox, direction and protocol from one byte.
        /// For example, 0x43 gives enabled, output and code 4, which is shown as index 3.
        /// </summary>
        private void Init_IR_configuration(byte InputByte)
        {
            int ProtocolSelect;

            if ((InputByte & 0x01) == 0)
            {
                chkBoxIREnabled.Checked = false;
                btnIRLearnSend.Enabled = false;
            }
            else
            {
                chkBoxIREnabled.Checked = true;
                btnIRLearnSend.Enabled = true;
            }

            if ((InputByte & 0x02) == 0)
            {
                radBtnIRInput.Checked = true;
                btnIRLearnSend.Text = "Learn";
                // Enabled follows the checkbox set above, so the checkbox must be handled first.
                // When IR is disabled, the button stays off for either direction.
                btnIRLearnSend.Enabled = chkBoxIREnabled.Checked;
            }
            else
            {
                radBtnIROutput.Checked = true;
                btnIRLearnSend.Text = "Send";
                btnIRLearnSend.Enabled = chkBoxIREnabled.Checked;
            }

            // The mask and shift move the upper nibble down. Codes of 3 and above then drop by one
            // to give back the combo index.
            InputByte &= 0xF0;
            InputByte >>= 4;
            ProtocolSelect = InputByte;
            if (ProtocolSelect >= 3)
                ProtocolSelect -= 1;
            cboIRProtocol.SelectedIndex = ProtocolSelect;
        }

        /// <summary>
        /// Shows or hides the IR test fields by the selected protocol's display text, so renaming a
        /// combo entry changes which branch runs. The first named protocol needs firmware at
        /// LATEST_FW_VERSION or no serial connection, so offline the fields always show. The third
        /// named protocol needs SUPPORTED_FW_VERSION and adds the mode selector. Any other protocol
        /// shows only the address and command fields.
        /// </summary>
        private void cboIRProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboIRProtocol.Text == "Samsung")
            {
                if ((currentFirmware >= LATEST_FW_VERSION) || (SerialConnect == false))
                {
                    lblTestIRAddress.Visible = true;
                    txtBoxTestIRAddress.Visible = true;
                    lblTestIRCommand.Visible = true;
                    txtBoxTestIRCommand.Visible = true;
                    lblExtIRAddrHB.Visible = true;
                    lblExtIRAddrLB.Visible = true;
                    txtBoxTestExtIRAddress.Visible = true;
                    lblTestIRMode.Visible = false;
                    cboIRMode.Visible = false;
                    lblExtIRAddrHB.Enabled = true;
                    txtBoxTestExtIRAddress.Enabled = true;
                }
                else
                {
                    lblTestIRAddress.Visible = false;
                    txtBoxTestIRAddress.Visible = false;
                    lblTestIRCommand.Visible = false;
                    txtBoxTestIRCommand.Visible = false;
                    lblExtIRAddrHB.Visible = false;
                    lblExtIRAddrLB.Visible = false;
                    txtBoxTestExtIRAddress.Visible = false;
                    lblTestIRMode.Visible = false;
                    cboIRMode.Visible = false;
                    statusStripMessageArea.Text = "Samsung Protocol ONLY supported with firmware 2.3 or newer.";

                    // Unlike the other branches, this one also writes the status text and resets
                    // the request flags.
                    DefaultDisplayCount = 5;
                    DisplayStatusFlag = true;
                    ResetFlags();
                    HideOneMoment();
                }
            }
            else if (cboIRProtocol.Text == "Extended NEC")
            {
                lblTestIRAddress.Visible = true;
                txtBoxTestIRAddress.Visible = true;
                lblTestIRCommand.Visible = true;
                txtBoxTestIRCommand.Visible = true;
                lblExtIRAddrHB.Visible = true;
                lblExtIRAddrLB.Visible = true;
                txtBoxTestExtIRAddress.Visible = true;
                lblTestIRMode.Visible = false;
                cboIRMode.Visible = false;
                lblExtIRAddrHB.Enabled = true;
                txtBoxTestExtIRAddress.Enabled = true;
            }
            else if (cboIRProtocol.Text == "Sony")
            {
                if (currentFirmware < SUPPORTED_FW_VERSION)
                {
                    lblTestIRAddress.Visible = false;
                    txtBoxTestIRAddress.Visible = false;
                    lblTestIRCommand.Visible = false;
                    txtBoxTestIRCommand.Visible = false;
                    lblExtIRAddrHB.Visible = false;
                    lblExtIRAddrLB.Visible = false;
                    txtBoxTestExtIRAddress.Visible = false;
                    lblTestIRMode.Visible = false;
                    cboIRMode.Visible = false;
                }
                else
                {
                    lblTestIRAddress.Visible = true;
                    txtBoxTestIRAddress.Visible = true;
                    lblTestIRCommand.Visible = true;
                    txtBoxTestIRCommand.Visible = true;
                    lblExtIRAddrHB.Visible = true;
                    lblExtIRAddrLB.Visible = true;
                    txtBoxTestExtIRAddress.Visible = true;
                    lblTestIRMode.Visible = true;
                    cboIRMode.Visible = true;
                    // The mode selector goes back to its first entry every time this protocol is
                    // selected, discarding any earlier choice.
                    cboIRMode.SelectedIndex = 0;

                }
            }
            else
            {
                lblTestIRAddress.Visible = true;
                txtBoxTestIRAddress.Visible = true;
                lblTestIRCommand.Visible = true;
                txtBoxTestIRCommand.Visible = true;
                lblExtIRAddrHB.Visible = false;
                lblExtIRAddrLB.Visible = false;
                txtBoxTestExtIRAddress.Visible = false;
                lblTestIRMode.Visible = false;
                cboIRMode.Visible = false;
            }
        }

        /// <summary>
        /// The three download buttons share one pattern: record the tab in CurrentTab, post a
        /// status, clear AllFlag, then send the section's read command with its reply kind.
        /// </summary>
        private void btnIODownload_Click(object sender, EventArgs e)
        {
            if (ConnectionReady())
            {
                CurrentTab = "I/O Control";

                statusStrip.BackColor = SystemColors.Control;
                statusStripMessageArea.Text = "Downloading I/O Configuration ...";

                AllFlag = false;
                SendCommand("RDIO", DataReadType.IO_Info);
            }
        }

        private void btnIRDownload_Click(object sender, EventArgs e)
        {
            if (ConnectionReady())
            {
                CurrentTab = "IR";

                statusStrip.BackColor = SystemColors.Control;
                statusStripMessageArea.Text = "Downloading IR Configuration ...";

                AllFlag = false;
                // IRProgramFlag is cleared for a read. This is the reverse of the IR change
                // handlers, which set it before calling IRProgram.
                IRProgramFlag = false;
                SendCommand("RDIR", DataReadType.IR);
            }
        }

        private void btnSerialDownload_Click(object sender, EventArgs e)
        {
            if (ConnectionReady())
            {
                CurrentTab = "Configuration";
                statusStripMessageArea.Text = "Downloading Serial Settings ...";

                AllFlag = false;
                // SerialProgramFlag is cleared here and set by btnSerialUpload_Click, the same
                // read/write pairing as the IR flag.
                SerialProgramFlag = false;
                SendCommand("RDIS", DataReadType.IS);
            }
        }

        private void btnSerialUpload_Click(object sender, EventArgs e)
        {
            statusStripMessageArea.Text = "Uploading Serial Settings ...";

            AllFlag = false;
            SerialProgramFlag = true;
            SerialProgram();
        }

        private void btnSerialUpload_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnSerialUpload, "Upload serial configuration");
        }

        private void btnSerialDownload_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.btnSerialDownload, "Download serial configuration");
        }

        /// <summary>
        /// Parses the unit's reply, given as hex text with optional spaces, line by line on the hex
        /// pair 0D0A (CR LF). Only the first line is checked; later lines are split off and counted
        /// but not otherwise used. ConnectedOkFlag is cleared first, so any reply that fails the
        /// check leaves it false.
        /// </summary>
        private void Check_firmware_compatibility(string Input)
        {
            int line_end;
            int string_count;

            string_count = 0;
            Input = Input.Replace(" ", "");

            ConnectedOkFlag = false;

            while (Input != "")
            {
                line_end = Input.IndexOf("0D0A");

                // This requires line_end > 0, so a reply that starts with CR LF, or has no CR LF
                // at all, ends parsing without changing the flag.
                if (line_end > 0)
                {
                    // CompareValue is the line without CR LF, and the cut skips the terminator's
                    // four hex digits.
                    string CompareValue = Input.Substring(0, line_end);
                    Input = Input.Substring(line_end + 4);
                    string_count++;

                    switch (string_count)
                    {
                        case 1:
                            {
                                byte[] TestFWCompare = com.HexToByte(CompareValue);
                                // The line must carry FIRMWARESIGNATURE at byte RDIO_SIG and be
                                // exactly RDIO_SIZE long. That length is counted in hex digits,
                                // two per byte, because line_end indexes the hex text.
                                if ((TestFWCompare[RDIO_SIG] == FIRMWARESIGNATURE) && (line_end == RDIO_SIZE))
                                {
                                    ConnectedOkFlag = true;

                                    // The version text is the two bytes in decimal joined by a
                                    // dot; for example, bytes 2 and 3 give "2.3" and the value
                                    // 2.3. The invariant culture keeps the dot as the separator
                                    // under any system locale.
                                    string CurrentFVersion = TestFWCompare[RDIO_FWVERHI] + "." + TestFWCompare[RDIO_FWVERLO];
                                    currentFirmware =
                                    System.Convert.ToDouble(CurrentFVersion, System.Globalization.CultureInfo.InvariantCulture);
                                    
                                    // There are three tiers. Below FIRMWAREVERSION the connection
                                    // is closed with an error box; below SUPPORTED_FW_VERSION IR
                                    // records use 34 transitions; otherwise they use 40.
                                    if (currentFirmware < FIRMWAREVERSION)
		                            {
                                        ConnectionOff();
                                        MessageBox.Show("Your GALVARO-4P firmware version " + CurrentFVersion + " is not compatible with this GUI.  Please contact Northbeam Devices for upgrade instructions.", "Firmware Incompatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		                            }
                                    else if (currentFirmware < SUPPORTED_FW_VERSION)
                                    {
                                        // Each transition takes four bytes, so 34 transitions give
                                        // 136 data bytes. Adding the name and length fields sets
                                        // IRLRNTOTALSIZE, the limit the save handler checks.
                                        IRTRANSITIONS = 34;
                                        IRLRNDTASIZE = IRTRANSITIONS * 4;
                                        IRLRNTOTALSIZE = IRLRNDTASIZE + IRLRNNAMESIZE + IRLRNLENGTH;
                                    }
                                    else
                                    {
                                        // 40 transitions give 160 data bytes.
                                        IRTRANSITIONS = 40;
                                        IRLRNDTASIZE = IRTRANSITIONS * 4;
                                        IRLRNTOTALSIZE = IRLRNDTASIZE + IRLRNNAMESIZE + IRLRNLENGTH;
                                    }
                                }
                                else
                                {
                                    // Emptying Input ends the loop after a failed check.
                                    Input = "";
                                    statusStrip.BackColor = Color.Red;
                                    statusStripMessageArea.Text = "Communications Error";
                                }
                            }
                            break;
                       }
                }
                else
                    Input = "";
            }
        }

        /// <summary>
        /// Older firmware reprograms the whole I/O setup through IOProgram. Newer firmware gets a
        /// per-line command, CL1 followed by the clicked button's Tag; for example, Tag "2" sends
        /// "CL12". Each radio button wired here needs a non-null Tag, and sender must be a
        /// RadioButton, or the first line throws.
        /// </summary>
        private void ConfigureIOLine1_Click(object sender, EventArgs e)
        {
            String ModeCode = ((RadioButton)sender).Tag.ToString();

            if (currentFirmware < SUPPORTED_FW_VERSION)
            {
                AllFlag = false;
                DisplayStatusFlag = true;
                IOProgram();
            }
            else
            {
                rdType = DataReadType.Config;
                UpdateString = "CL1" + ModeCode;
                SendSerialData(UpdateString, DataType.Text);
            }
        }

        private void ConfigureIOLine2_Click(object sender, EventArgs e)
        {
            String ModeCode = ((RadioButton)sender).Tag.ToString();

            if (currentFirmware < SUPPORTED_FW_VERSION)
            {
                AllFlag = false;
                DisplayStatusFlag = true;
                IOProgram();
            }
            else
            {
                rdType = DataReadType.Config;
                UpdateString = "CL2" + ModeCode;
                SendSerialData(UpdateString, DataType.Text);
            }
        }

        private void ConfigureIOLine3_Click(object sender, EventArgs e)
        {
            String ModeCode = ((RadioButton)sender).Tag.ToString();

            if (currentFirmware < SUPPORTED_FW_VERSION)
            {
                AllFlag = false;
                DisplayStatusFlag = true;
                IOProgram();
            }
            else
            {
                rdType = DataReadType.Config;
                UpdateString = "CL3" + ModeCode;
                SendSerialData(UpdateString, DataType.Text);
            }
        }

        private void ConfigureIOLine4_Click(object sender, EventArgs e)
        {
            String ModeCode = ((RadioButton)sender).Tag.ToString();

            if (currentFirmware < SUPPORTED_FW_VERSION)
            {
                AllFlag = false;
                DisplayStatusFlag = true;
                IOProgram();
            }
            else
            {
                rdType = DataReadType.Config;
                UpdateString = "CL4" + ModeCode;
                SendSerialData(UpdateString, DataType.Text);
            }
        }

        /// <summary>
        /// Click, unlike CheckedChanged, is not raised when code sets Checked. So when
        /// Init_IR_configuration updates the checkbox, IRProgram is not triggered from here.
        /// </summary>
        private void chkBoxIREnabled_Click(object sender, EventArgs e)
        {
            AllFlag = false;
            IRProgramFlag = true;
            IRProgram();
        }

        /// <summary>
        /// Returns true only when every character is 0-9, a-f or A-F. "1A" passes, "0x1A" fails on
        /// the x, and an empty string passes because the loop never runs.
        /// </summary>
        private bool ValidHexNumber(string HexString)
        {
            var IsHex = true;
            foreach (var c in HexString)
            {
                IsHex = ((c >= '0' && c <= '9') ||
                         (c >= 'a' && c <= 'f') ||
                         (c >= 'A' && c <= 'F'));
                if (IsHex == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
