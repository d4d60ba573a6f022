/*
 * Turns the unit's configuration replies into form state, and sends reads, output toggles and
 * configuration writes back through the shared `com` serial object. `Display_IS_Info` parses the
 * serial/IO read and passes single bytes to `Init_IO_Config` and `Init_RTS_CTS_Config`, which fill
 * the output and pulse combo lists and the channel radio buttons. `Display_IR_Info` does the same
 * for the IR read. `timer_Tick` is the housekeeping loop: it drops a silent connection, advances
 * the connected-time display, clears the busy and status flags after a set number of ticks,
 * updates the progress form and handles a cancel from it. Button and tab handlers check
 * `ConnectionReady()` before they send a command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HR_4P_Programmer
{
    public partial class frmMain
    {
        /// <summary>
        /// Each pair of bits in InputByte describes one channel: bits 0-1 channel 1, 2-3 channel 2,
        /// 4-5 channel 3, 6-7 channel 4. A field of 1 is a contact input, 2 a power input and 3 an
        /// output. For example, 0xE7 makes channel 1 an output, channel 2 a contact input, channel
        /// 3 a power input and channel 4 an output. A field of 0 matches no case and leaves that
        /// channel's controls unchanged.
        /// </summary>
        private void Init_IO_Config(byte InputByte)
        {
            // The combo text is blanked and both Add buttons are disabled first. They are enabled
            // again at the end only if a list still has entries.
            cboOutputChannelConfig.Text = "";
            btnOutputConfigAdd.Enabled = false;
            cboPulseChannelConfig.Text = "";
            btnPulseConfigAdd.Enabled = false;

            // The masked value is formatted as two-digit hex so it matches the case labels. For
            // example, 0xE7 & 3 = 3 gives "03".
            switch ((InputByte & 3).ToString("X2"))
            {
                // An input channel can't be driven, so its On/Off and pulse entries are removed
                // and its output button is disabled. Removing an item that isn't in the list does
                // nothing, so repeated calls are harmless.
                case "01":
                    cboOutputChannelConfig.Items.Remove("Output 1 On");
                    cboOutputChannelConfig.Items.Remove("Output 1 Off");
                    cboPulseChannelConfig.Items.Remove("Output 1");
                    radBtnInContact1.Checked = true;
                    btnOutput1.Enabled = false;
                    lblInput1.Enabled = true;
                    picBoxOutput1.Image = Properties.Resources.LED_OFF;
                    break;
                case "02":
                    cboOutputChannelConfig.Items.Remove("Output 1 On");
                    cboOutputChannelConfig.Items.Remove("Output 1 Off");
                    cboPulseChannelConfig.Items.Remove("Output 1");
                    radBtnInPower1.Checked = true;
                    btnOutput1.Enabled = false;
                    lblInput1.Enabled = true;
                    picBoxOutput1.Image = Properties.Resources.LED_OFF;
                    break;
                case "03":
                    // Only the pulse list is checked, on the assumption that the three lists are
                    // always added to and removed from together; this stops duplicate entries when
                    // the same configuration is read again.
                    if (cboPulseChannelConfig.FindStringExact("Output 1") == -1)
                    {
                        cboOutputChannelConfig.Items.Add("Output 1 On");
                        cboOutputChannelConfig.Items.Add("Output 1 Off");
                        cboPulseChannelConfig.Items.Add("Output 1");
                    }
                    radBtnOut1.Checked = true;
                    btnOutput1.Enabled = true;
                    lblInput1.Enabled = false;
                    picBoxOutput1.Image = Properties.Resources.LED_OFF;
                    break;
            }

            // Channel 2 uses bits 2-3, so its case labels are the shifted values 0x04, 0x08 and
            // 0x0C rather than 1, 2 and 3.
            switch ((InputByte & 12).ToString("X2"))
            {
                case "04":
                    cboOutputChannelConfig.Items.Remove("Output 2 On");
                    cboOutputChannelConfig.Items.Remove("Output 2 Off");
                    cboPulseChannelConfig.Items.Remove("Output 2");
                    radBtnInContact2.Checked = true;
                    btnOutput2.Enabled = false;
                    lblInput2.Enabled = true;
                    picBoxOutput2.Image = Properties.Resources.LED_OFF;
                    break;
                case "08":
                    cboOutputChannelConfig.Items.Remove("Output 2 On");
                    cboOutputChannelConfig.Items.Remove("Output 2 Off");
                    cboPulseChannelConfig.Items.Remove("Output 2");
                    radBtnInPower2.Checked = true;
                    btnOutput2.Enabled = false;
                    lblInput2.Enabled = true;
                    picBoxOutput2.Image = Properties.Resources.LED_OFF;
                    break;
                case "0C":
                    if (cboPulseChannelConfig.FindStringExact("Output 2") == -1)
                    {
                        cboOutputChannelConfig.Items.Add("Output 2 On");
                        cboOutputChannelConfig.Items.Add("Output 2 Off");
                        cboPulseChannelConfig.Items.Add("Output 2");
                    }
                    radBtnOut2.Checked = true;
                    btnOutput2.Enabled = true;
                    lblInput2.Enabled = false;
                    picBoxOutput2.Image = Properties.Resources.LED_OFF;
                    break;
            }

            // Channel 3 uses bits 4-5; for example, 0xE7 & 48 = 0x20 selects the power-input case.
            switch ((InputByte & 48).ToString("X2"))
            {
                case "10":
                    cboOutputChannelConfig.Items.Remove("Output 3 On");
                    cboOutputChannelConfig.Items.Remove("Output 3 Off");
                    cboPulseChannelConfig.Items.Remove("Output 3");
                    radBtnInContact3.Checked = true;
                    btnOutput3.Enabled = false;
                    lblInput3.Enabled = true;
                    picBoxOutput3.Image = Properties.Resources.LED_OFF;
                    break;
                case "20":
                    cboOutputChannelConfig.Items.Remove("Output 3 On");
                    cboOutputChannelConfig.Items.Remove("Output 3 Off");
                    cboPulseChannelConfig.Items.Remove("Output 3");
                    radBtnInPower3.Checked = true;
                    btnOutput3.Enabled = false;
                    lblInput3.Enabled = true;
                    picBoxOutput3.Image = Properties.Resources.LED_OFF;
                    break;
                case "30":
                    if (cboPulseChannelConfig.FindStringExact("Output 3") == -1)
                    {
                        cboOutputChannelConfig.Items.Add("Output 3 On");
                        cboOutputChannelConfig.Items.Add("Output 3 Off");
                        cboPulseChannelConfig.Items.Add("Output 3");
                    }
                    radBtnOut3.Checked = true;
                    btnOutput3.Enabled = true;
                    lblInput3.Enabled = false;
                    picBoxOutput3.Image = Properties.Resources.LED_OFF;
                    break;
            }

            // Channel 4 uses the top two bits; 0xE7 & 192 = 0xC0 makes it an output.
            switch ((InputByte & 192).ToString("X2"))
            {
                case "40":
                    cboOutputChannelConfig.Items.Remove("Output 4 On");
                    cboOutputChannelConfig.Items.Remove("Output 4 Off");
                    cboPulseChannelConfig.Items.Remove("Output 4");
                    radBtnInContact4.Checked = true;
                    btnOutput4.Enabled = false;
                    lblInput4.Enabled = true;
                    picBoxOutput4.Image = Properties.Resources.LED_OFF;
                    break;
                case "80":
                    cboOutputChannelConfig.Items.Remove("Output 4 On");
                    cboOutputChannelConfig.Items.Remove("Output 4 Off");
                    cboPulseChannelConfig.Items.Remove("Output 4");
                    radBtnInPower4.Checked = true;
                    btnOutput4.Enabled = false;
                    lblInput4.Enabled = true;
                    picBoxOutput4.Image = Properties.Resources.LED_OFF;
                    break;
                case "C0":
                    if (cboPulseChannelConfig.FindStringExact("Output 4") == -1)
                    {
                        cboOutputChannelConfig.Items.Add("Output 4 On");
                        cboOutputChannelConfig.Items.Add("Output 4 Off");
                        cboPulseChannelConfig.Items.Add("Output 4");
                    }
                    radBtnOut4.Checked = true;
                    btnOutput4.Enabled = true;
                    lblInput4.Enabled = false;
                    picBoxOutput4.Image = Properties.Resources.LED_OFF;
                    break;
            }

            // This selects the first remaining entry so the Add button never acts on a blank
            // selection.
            if (cboOutputChannelConfig.Items.Count > 0)
            {
                cboOutputChannelConfig.SelectedIndex = 0;
                btnOutputConfigAdd.Enabled = true;
            }
            if (cboPulseChannelConfig.Items.Count > 0)
            {
                cboPulseChannelConfig.SelectedIndex = 0;
                btnPulseConfigAdd.Enabled = true;
            }
        }

        //IR Functions
        private int Display_IR_Info(string Input)
        {
            int line_end;
            int string_count = 0;
            string str;
            byte p;
            int success = 0;

            // The reply arrives as space-separated hex pairs. Once the spaces are removed, each
            // reply line ends at the hex text "0D0A", which is CR LF.
            Input = Input.Replace(" ", "");

            while (!string.IsNullOrEmpty(Input))
            {
                // A line_end of 0 (the terminator at the very start) or -1 (no terminator) ends
                // the loop by emptying Input, so any text after that point is ignored.
                line_end = Input.IndexOf("0D0A");
                if (line_end > 0)
                {
                    str = Input.Substring(0, line_end);
                    Input = Input.Substring(line_end + 4);
                    string_count++;
                    // Only the first reply line is interpreted. Later lines are counted but match
                    // no case and are dropped.
                    switch (string_count)
                    {
                        //Read IR Info
                        case 1:
                            var ByteArray = com.HexToByte(str);
                            // line_end == RDIR_SIZE requires exactly two bytes (four hex characters):
                            // the firmware signature and one IR flags byte.
                            if (ByteArray[RDIR_SIG] == FIRMWARESIGNATURE && line_end == RDIR_SIZE)
                            {
                                // Bit 1 of the IO byte selects send (output) mode; otherwise the
                                // IR port is in learn (input) mode.
                                if ((ByteArray[RDIR_IO] & 2) != 0)
                                {
                                    btnIRLearnSend.Text = "Send";
                                    radBtnIROutput.Checked = true;
                                    btnIRLearnSend.Enabled = true;
                                    // The send-mode selector is shown only when the connected
                                    // firmware is at least SUPPORTED_FW_VERSION.
                                    if (currentFirmware < SUPPORTED_FW_VERSION)
                                    {
                                        lblIRModeSend.Visible = false;
                                        cboIRModeSend.Visible = false;
                                    }
                                    else
                                    {
                                        lblIRModeSend.Visible = true;
                                        cboIRModeSend.Visible = true;
                                    }
                                }
                                else
                                {
                                    btnIRLearnSend.Text = "Learn";
                                    radBtnIRInput.Checked = true;
                                    btnIRLearnSend.Enabled = true;
                                    lblIRModeSend.Visible = false;
                                    cboIRModeSend.Visible = false;
                                }

                                // Bit 0 is the enable flag. Its check runs after the mode branch,
                                // so a disabled IR port leaves the Learn/Send button disabled
                                // whichever mode was set above.
                                if ((ByteArray[RDIR_ENB] & 1) != 0)
                                {
                                    chkBoxIREnabled.Checked = true;
                                    btnIRLearnSend.Enabled = true;
                                }
                                else
                                {
                                    chkBoxIREnabled.Checked = false;
                                    btnIRLearnSend.Enabled = false;
                                }

                                // The protocol number is the high nibble of the byte. Values 3 and
                                // above are shifted down by one to fit the combo list, so a nibble
                                // of 4 selects index 3, and nibbles 2 and 3 both select index 2.
                                p = (byte)(ByteArray[RDIR_PRO] & 0xF0);
                                p = (byte)(p >> 4);
                                int index = p;
                                if (index >= 3)
                                    index--;
                                cboIRProtocol.SelectedIndex = index;
                                success = 1;
                            }
                            else
                            {
                                // A wrong signature or wrong line length stops all further parsing
                                // and shows a communications error. The method then returns 0.
                                Input = "";
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Communications Error";
                            }
                            break;
                    }
                }
                else
                {
                    Input = "";
                }
            }
            // Returns 1 only when a valid first line was applied and 0 in every other case, so
            // callers can tell whether the form was updated.
            return success;
        }

        /// <summary>
        /// Bit 4 of the byte chooses the mode: clear means hardware flow control, so RTS can't be
        /// driven and its entries are removed; set means RTS is a free output and CTS an input.
        /// Display_IS_Info calls this after Init_IO_Config, so the first-item selection and
        /// Add-button enabling there see the lists before any RTS entries change.
        /// </summary>
        private void Init_RTS_CTS_Config(byte InputByte)
        {
            if ((InputByte & 0x10) == 0)
            {
                cboOutputChannelConfig.Items.Remove("RTS On");
                cboOutputChannelConfig.Items.Remove("RTS Off");
                cboPulseChannelConfig.Items.Remove("RTS");
                radBtnFlowControl.Checked = true;
            }
            else
            {
                // The same duplicate guard as in Init_IO_Config: only the pulse list is searched,
                // and all three RTS entries are added together.
                if (cboPulseChannelConfig.FindStringExact("RTS") == -1)
                {
                    cboOutputChannelConfig.Items.Add("RTS On");
                    cboOutputChannelConfig.Items.Add("RTS Off");
                    cboPulseChannelConfig.Items.Add("RTS");
                }
                radBtnRtsOutCtsIn.Checked = true;
            }
        }

        /// <summary>
        /// Parses the reply to the serial/IO configuration read. It expects an eight-byte first
        /// line, so line_end == RDIS_SIZE, and applies the bytes in this order: serial settings,
        /// character delay, repeater state, I/O config, RTS/CTS config, test switch.
        /// </summary>
        private int Display_IS_Info(string Input)
        {
            int line_end;
            int string_count = 0;
            string str;
            byte p;
            byte[] ByteArray;
            int success = 0;

            Input = Input.Replace(" ", "");

            while (!string.IsNullOrEmpty(Input))
            {
                line_end = Input.IndexOf("0D0A");
                if (line_end > 0)
                {
                    str = Input.Substring(0, line_end);
                    Input = Input.Substring(line_end + 4);
                    string_count++;
                    // As in Display_IR_Info, only the first CRLF-terminated line is interpreted.
                    switch (string_count)
                    {
                        case 1:
                            ByteArray = com.HexToByte(str);
                            p = ByteArray[RDIS_SIG];
                            if (p == FIRMWARESIGNATURE && line_end == RDIS_SIZE)
                            {
                                // Serial Configuration
                                p = (byte)(ByteArray[RDIS_BAUD] & 0xF);
                                // The baud index is the low nibble used directly as the combo
                                // index. For example, 0x23 selects index 3, so the nibble must
                                // stay within the number of baud entries.
                                cboBaudConfig.SelectedIndex = p;
                                // Parity is bits 4-5: 0x23 & 0x30 = 0x20, and shifted right by 4
                                // it gives index 2.
                                p = (byte)(ByteArray[RDIS_PARITY] & 0x30);
                                p = (byte)(p >> 4);
                                cboParityConfig.SelectedIndex = p;
                                // Bit 6 picks mode index 1; when it is clear, index 0 is used.
                                if ((ByteArray[RDIS_MODE] & 0x40) != 0)
                                    cboModeConfig.SelectedIndex = 1;
                                else
                                    cboModeConfig.SelectedIndex = 0;

                                // Inter-character Delay
                                p = ByteArray[RDIS_CDELAY];
                                // The delay byte goes straight into the numeric control. Assigning
                                // a value outside the control's Minimum/Maximum throws
                                // ArgumentOutOfRangeException.
                                numCharDelay.Value = p;

                                // Repeater Storage
                                RepeatState[0] = ByteArray[RDIS_REPEATHI];
                                // Both repeater bytes are kept in RepeatState as read, high byte
                                // first.
                                RepeatState[1] = ByteArray[RDIS_REPEATLO];

                                // Inputs and Outputs Configuration
                                Init_IO_Config(ByteArray[RDIS_IOCONFIG]);

                                // RTS/CTS Configuration
                                Init_RTS_CTS_Config(ByteArray[RDIS_RTSCTSCFG]);

                                // Test Switch
                                p = ByteArray[RDIS_RUNCFG];
                                // The unit reports 0xFE when its switch is in the configuration
                                // position. Any other value only raises a warning; the parse still
                                // counts as successful.
                                if (p != 0xFE)
                                {
                                    statusStrip.BackColor = Color.Red;
                                    statusStripMessageArea.Text = "Run Mode Detected.  Put the switch in the CFG position.";
                                }

                                success = 1;
                            }
                            else
                            {
                                // Clearing Input ends the loop, so a bad first line returns 0.
                                Input = "";
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Communications Error";
                            }
                            break;
                    }
                }
                else
                {
                    Input = "";
                }
            }
            return success;
        }

        /// <summary>
        /// Each tick is counted as one second of connected time, and the flags below are cleared
        /// after a fixed number of ticks.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Connection check
            if (!ConnectedOkFlag)
            {
                // While the unit hasn't confirmed the link, every fifth tick (counts 5, 10, 15 and
                // so on) closes the port. The form is marked disconnected only if the close
                // succeeds.
                ConnectionTimer += 1;
                if (ConnectionTimer % 5 == 0)
                {
                    if (SerialConnect)
                    {
                        if (com.ClosePort())
                        {
                            ConnectionOff();
                            statusStripConnection.BackColor = Color.Red;
                        }
                    }
                }
            }
            else
            {
                // The counter restarts whenever the link is confirmed, so a later loss of contact
                // again gets five full ticks before the port is closed.
                ConnectionTimer = 0;
            }

            // Clock Display
            statusStripDateTime.Text = System.Convert.ToString(System.DateTime.Now);

            // The counters roll over at 60 seconds, 60 minutes and 24 hours. At day 365 everything
            // returns to zero.
            Second += 1;
            if (Second == 60)
            {
                Second = 0;
                Minute += 1;
                if (Minute == 60)
                {
                    Minute = 0;
                    Hour += 1;
                    if (Hour == 24)
                    {
                        Hour = 0;
                        Day += 1;
                        if (Day >= 365)
                        {
                            Day = Hour = Minute = Second = 0;
                        }
                    }
                }
            }

            // Days appear only once one has passed, with a singular or plural label. For example,
            // Day 2, Hour 3, Minute 4, Second 5 gives "2days:03:04:05".
            if (Day != 0)
            {
                if (Day == 1)
                {
                    szTime = Day + "day:" + Hour.ToString("00") + ":" + Minute.ToString("00") + ":" + Second.ToString("00");
                }
                else
                {
                    szTime = Day + "days:" + Hour.ToString("00") + ":" + Minute.ToString("00") + ":" + Second.ToString("00");
                }
            }
            else
            {
                // Without days the hour isn't zero-padded, so the same time reads "3:04:05".
                szTime = Hour + ":" + Minute.ToString("00") + ":" + Second.ToString("00");
            }

            if (SerialConnect)
                statusStripConnection.Text = "Connected " + szTime;

            // Clear Busy flag
            if (BusyFlag)
            {
                // BusyFlag is cleared on the fifth tick after it is first seen set, which stops a
                // missing reply from leaving the form busy for good.
                BusyCount += 1;
                if (BusyCount == 5)
                {
                    BusyCount = 0;
                    BusyFlag = false;
                }
            }

            // Clear Display Status flag
            if (DisplayStatusFlag)
            {
                DisplayCount += 1;
                // A status message stays up for DefaultDisplayCount ticks and is then blanked. The
                // count is reset to 2, so a longer hold has to be set again before each message.
                if (DisplayCount == DefaultDisplayCount)
                {
                    DisplayCount = 0;
                    DisplayStatusFlag = false;
                    statusStripMessageArea.Text = " ";
                    DefaultDisplayCount = 2;
                }
            }

            // Progress bar updates
            if (frmMsg.Visible == true)
            {
                // The maximums are copied only when they change, and the current counts are pushed
                // on every tick while the progress form is showing.
                if (frmMsg.pbByteCountMax != byteCount)
                    frmMsg.pbByteCountMax = byteCount;
                if (frmMsg.pbLoadCountMax != LoadMaxCount)
                    frmMsg.pbLoadCountMax = LoadMaxCount;
                frmMsg.pbByteCountValue = ReadCount;
                frmMsg.pbLoadCountValue = LoadCount;
            }

            // Process for cancelled event
            if (frmMsg.isCancelled)
            {
                // A cancel from the progress form clears the transfer flags and the cancel flag,
                // so it is handled only once. It then sends RST to reset the unit and hides the
                // progress form.
                ResetFlags();
                frmMsg.isCancelled = false;
                rdType = DataReadType.Reset;
                SendCommand("RST", DataReadType.Reset);
                HideOneMoment();
            }
        }

        /// <summary>
        /// One handler serves both connecting and disconnecting, choosing by SerialConnect rather
        /// than by which button was pressed.
        /// </summary>
        private void btnConnection_Click(object sender, System.EventArgs e)
        {
            if (!SerialConnect)
            {
                // Port Configuration
                com.Parity = cboParity.Text;
                // The port settings are copied from the combos before OpenPort, so a change made
                // while connected takes effect only on the next connect.
                com.StopBits = cboStopBits.Text;
                com.DataBits = cboDataBits.Text;
                com.BaudRate = cboBaud.Text;

                // The connected state is set only if the port opened. A failed open leaves the
                // form disconnected.
                if (com.OpenPort())
                {
                    ConnectionOn();
                    ShowOneMoment();
                }
            }
            else
            {
                if (com.ClosePort())
                {
                    ConnectionOff();
                }
            }
        }

        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            // The Connect and Disconnect buttons both toggle, so either one reverses the current
            // state.
            btnConnection_Click(sender, e);
        }

        private void btnDisconnect_Click(object sender, System.EventArgs e)
        {
            btnConnection_Click(sender, e);
        }

        private void cboPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The port name is applied at once, even during start-up.
            com.PortName = cboPort.Text;

            // While InitFlag is set (during start-up) the choice isn't saved. After that each
            // selection rewrites the settings file with only the port name. Any write failure is
            // reported and otherwise ignored.
            if (!InitFlag)
            {
                // Create .CFG file in the user's profile
                try
                {
                    using (StreamWriter outputFile = new StreamWriter(CYVEDORConfigSettings))
                    {
                        outputFile.WriteLine(cboPort.Text);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error writing file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void cboStringConfig_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CurrentStringType = cboStringConfig.Text;
            UpdateStringTypeSelect(CurrentStringType);
        }

        private void UpdateStringTypeSelect(string CurrentStrType)
        {
            // Exactly one editor panel is left visible for a known type. Any other text leaves the
            // panels as they were.
            switch (CurrentStrType)
            {
                case "Serial":
                    pnlSerial.Visible = true;
                    pnlIR.Visible = false;
                    pnlDelay.Visible = false;
                    pnlOutput.Visible = false;
                    pnlPulse.Visible = false;
                    break;
                case "IR":
                    pnlIR.Visible = true;
                    pnlSerial.Visible = false;
                    pnlDelay.Visible = false;
                    pnlOutput.Visible = false;
                    pnlPulse.Visible = false;
                    break;
                case "Delay":
                    pnlDelay.Visible = true;
                    pnlIR.Visible = false;
                    pnlSerial.Visible = false;
                    pnlOutput.Visible = false;
                    pnlPulse.Visible = false;
                    break;
                case "Output":
                    pnlOutput.Visible = true;
                    pnlIR.Visible = false;
                    pnlSerial.Visible = false;
                    pnlDelay.Visible = false;
                    pnlPulse.Visible = false;
                    break;
                case "Pulse":
                    pnlPulse.Visible = true;
                    pnlIR.Visible = false;
                    pnlSerial.Visible = false;
                    pnlDelay.Visible = false;
                    pnlOutput.Visible = false;
                    break;
            }
        }

        private void tabCtrlCYVEDOR_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tabs are told apart by their caption text, so renaming a tab in the designer changes
            // which branch runs.
            string strCurrentTab = tabCtrlCYVEDOR.SelectedTab.Text;
            switch (strCurrentTab)
            {
                case "Communications":
                case "Configuration":
                    break;
                case "I/O Control":
                    // Nothing is sent unless the connection is ready. AllFlag is cleared so the
                    // reply is treated as a single-tab read, and DisplayStatusFlag lets timer_Tick
                    // clear the message later.
                    if (ConnectionReady())
                    {
                        CurrentTab = "I/O Control";
                        DisplayStatusFlag = true;
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "Downloading I/O Configuration ...";
                        AllFlag = false;
                        SendCommand("RDIO", DataReadType.IO_Info);
                    }
                    break;
                case "IR":
                    if (ConnectionReady())
                    {
                        CurrentTab = "IR";
                        DisplayStatusFlag = true;
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "Downloading IR Configuration ...";
                        AllFlag = false;
                        IRProgramFlag = false;
                        // IRProgramFlag is cleared before the read so this reply isn't taken as
                        // part of an IR programming sequence.
                        SendCommand("RDIR", DataReadType.IR);
                    }
                    break;
            }
        }

        private void btnOutput_Click(object sender, System.EventArgs e)
        {
            if (ConnectionReady())
            {
                // The button caption "1" to "4" is both the btnState index and the switch key, so
                // btnState must have at least five entries. A non-numeric caption makes
                // Convert.ToInt16 throw.
                string strBtn = ((Button)sender).Text;
                int btnIndex = System.Convert.ToInt16(strBtn);
                UpdateString = "";
                switch (strBtn)
                {
                    case "1":
                        // Each press toggles the stored state and sends "IO" + channel + new
                        // state. For example, the first press on button 2 sends "IO21" and the
                        // next sends "IO20".
                        if (!btnState[btnIndex])
                        {
                            picBoxOutput1.Image = Properties.Resources.LED_ON1;
                            btnState[btnIndex] = true;
                            UpdateString = "IO11";
                        }
                        else
                        {
                            picBoxOutput1.Image = Properties.Resources.LED_ON;
                            btnState[btnIndex] = false;
                            UpdateString = "IO10";
                        }
                        break;
                    case "2":
                        if (!btnState[btnIndex])
                        {
                            picBoxOutput2.Image = Properties.Resources.LED_ON1;
                            btnState[btnIndex] = true;
                            UpdateString = "IO21";
                        }
                        else
                        {
                            picBoxOutput2.Image = Properties.Resources.LED_ON;
                            btnState[btnIndex] = false;
                            UpdateString = "IO20";
                        }
                        break;
                    case "3":
                        if (!btnState[btnIndex])
                        {
                            picBoxOutput3.Image = Properties.Resources.LED_ON1;
                            btnState[btnIndex] = true;
                            UpdateString = "IO31";
                        }
                        else
                        {
                            picBoxOutput3.Image = Properties.Resources.LED_ON;
                            btnState[btnIndex] = false;
                            UpdateString = "IO30";
                        }
                        break;
                    case "4":
                        if (!btnState[btnIndex])
                        {
                            picBoxOutput4.Image = Properties.Resources.LED_ON1;
                            btnState[btnIndex] = true;
                            UpdateString = "IO41";
                        }
                        else
                        {
                            picBoxOutput4.Image = Properties.Resources.LED_ON;
                            btnState[btnIndex] = false;
                            UpdateString = "IO40";
                        }
                        break;
                }
                // Flags are reset both before and after the send. rdType None and RxDataDelay
                // false are set so that this short text command doesn't start a data-read state.
                ResetFlags();
                if (UpdateString != "")
                {
                    rdType = DataReadType.None;
                    Global_Var.RxDataDelay = false;
                    SendSerialData(UpdateString, DataType.Text);
                    ResetFlags();
                }
            }
        }

        private void btnIOProgram_Click(object sender, System.EventArgs e)
        {
            AllFlag = false;
            IOProgram();
        }

        private void IOProgram()
        {
            if (ConnectionReady())
            {
                // The header depends on whether the unit address was edited. A valid edit (1-99)
                // sends "000203" plus the address as two hex digits, so address 12 gives
                // "0002030C". A missing or invalid address falls back to "000302".
                if (UnitChangeFlag)
                {
                    short unitAddress;
                    if (short.TryParse(txtUnitAddress.Text, out unitAddress) && unitAddress > 0 && unitAddress <= 99)
                    {
                        UpdateString = "000203";
                        UpdateString += unitAddress.ToString("X2");
                    }
                    else
                    {
                        UpdateString = "000302";
                    }
                }
                else
                {
                    UpdateString = "000302";
                }

                // The channel configuration is appended as hex text. Spaces are removed so every
                // character pair is one byte.
                UpdateString += IO_configuration();
                UpdateString = UpdateString.Replace(" ", "");

                if (!IOProgramFlag)
                {
                    statusStrip.BackColor = Control.DefaultBackColor;
                    statusStripMessageArea.Text = "Uploading I/O Configuration ...";
                }

                // The transfer counters are reset before the write. byteCount is half the hex
                // length, so "0002030C" plus 20 hex characters gives 14 bytes.
                ReadCount = 0;
                SerialProgramFlag = false;
                ResetFlag = true;

                byteCount = UpdateString.Length / 2;
                UpdateByte = com.HexToByte(UpdateString);
                rdType = DataReadType.Program;
                // Only the WE command is sent here. The prepared bytes wait in UpdateByte, with
                // rdType set to Program for the reply handling.
                SendCommand("WE", DataReadType.Program);
            }
        }

        private void btnInputStatus_Click(object sender, System.EventArgs e)
        {
            if (ConnectionReady())
            {
                statusStrip.BackColor = Control.DefaultBackColor;
                statusStripMessageArea.Text = "Reading Input Status ...";
                // The reply to RDIN holds the input bits that UpdateInputStatus shows.
                SendCommand("RDIN", DataReadType.InputStatus);
                ShowOneMoment();
            }
        }

        private void txtUnitAddress_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit, including one made by code, marks the address as changed, so the next
            // IOProgram sends the address header.
            UnitChangeFlag = true;
        }

        private void txtUnitAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool handled;
            // '.' is rejected here, before the wider test below is reached.
            if (e.KeyChar == '.')
            {
                handled = true;
            }
            else
            {
                // Digits, backspace, '%' and the apostrophe are let through. e.Handled = false
                // lets the key reach the text box.
                if ((char.ToUpper(e.KeyChar) >= '0' && char.ToUpper(e.KeyChar) <= '9') || (e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == '%' || e.KeyChar == '\''))
                {
                    handled = false;
                }
                else if (e.KeyChar == '\r')
                {
                    // Enter is passed through only when the current text parses as an address from
                    // 1 to 99. Otherwise it is swallowed.
                    short unitAddress;
                    if (short.TryParse(txtUnitAddress.Text, out unitAddress) && unitAddress > 0 && unitAddress <= 99)
                    {
                        handled = false;
                    }
                    else
                    {
                        handled = true;
                    }
                }
                else
                {
                    handled = true;
                }
            }

            e.Handled = handled;
        }

        private void txtBoxTestIR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool handled;

            if (e.KeyChar == '.')
            {
                handled = true;
            }
            else
            {
                // Hex digits are accepted in either case. txtBoxIR_EnterLeave later converts them
                // to upper case.
                if ((char.ToUpper(e.KeyChar) >= '0' && char.ToUpper(e.KeyChar) <= '9') || (char.ToUpper(e.KeyChar) >= 'A' && char.ToUpper(e.KeyChar) <= 'F') || (e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == '%' || e.KeyChar == '\''))
                {
                    handled = false;
                }
                else
                {
                    handled = true;
                }
            }

            e.Handled = handled;
        }

        private void txtBoxMouseClick(object sender, MouseEventArgs e)
        {
            // A mouse click runs the same normalisation as entering or leaving a box.
            txtBoxIR_EnterLeave(sender, e);
        }

        private void txtBoxIR_EnterLeave(object sender, System.EventArgs e)
        {
            // All five IR hex boxes are rewritten as upper-case hex of at least two digits, for
            // example "a" becomes "0A" and "1f" becomes "1F". Values over 0xFF keep their extra
            // digits. If any box fails to parse, the exception is swallowed and the boxes after it
            // keep their text.
            try
            {
                txtBoxIRAddressHBConfig.SelectAll();
                txtBoxIRAddressHBConfig.Text = txtBoxIRAddressHBConfig.Text.ToUpper();
                txtBoxIRAddressHBConfig.Text = string.Format("{0:X2}", System.Convert.ToInt16(txtBoxIRAddressHBConfig.Text, 16));
                txtBoxIRAddressConfig.SelectAll();
                txtBoxIRAddressConfig.Text = txtBoxIRAddressConfig.Text.ToUpper();
                txtBoxIRAddressConfig.Text = string.Format("{0:X2}", System.Convert.ToInt16(txtBoxIRAddressConfig.Text, 16));
                txtBoxIRCommandConfig.SelectAll();
                txtBoxIRCommandConfig.Text = txtBoxIRCommandConfig.Text.ToUpper();
                txtBoxIRCommandConfig.Text = string.Format("{0:X2}", System.Convert.ToInt16(txtBoxIRCommandConfig.Text, 16));
                txtBoxTestIRAddress.SelectAll();
                txtBoxTestIRAddress.Text = txtBoxTestIRAddress.Text.ToUpper();
                txtBoxTestIRAddress.Text = string.Format("{0:X2}", System.Convert.ToInt16(txtBoxTestIRAddress.Text, 16));
                txtBoxTestIRCommand.SelectAll();
                txtBoxTestIRCommand.Text = txtBoxTestIRCommand.Text.ToUpper();
                txtBoxTestIRCommand.Text = string.Format("{0:X2}", System.Convert.ToInt16(txtBoxTestIRCommand.Text, 16));
            }
            catch { }
        }

        /// <summary>
        /// Only the first byte of the hex reply is used, with bits 0-3 for inputs 1-4. Channels
        /// that Init_IO_Config made inputs (their label is enabled) show LED_ON1 when the bit is
        /// set and LED_ON when it is clear. Channels that aren't inputs always show LED_OFF.
        /// </summary>
        private void UpdateInputStatus(string Input)
        {
            byte[] ByteArray = com.HexToByte(Input);

            if (lblInput1.Enabled == true)
            {
                if ((ByteArray[0] & 1) != 0)
                {
                    picBoxInput1.Image = Properties.Resources.LED_ON1;
                }
                else
                {
                    picBoxInput1.Image = Properties.Resources.LED_ON;
                }
            }
            else
                picBoxInput1.Image = Properties.Resources.LED_OFF;

            if (lblInput2.Enabled == true)
            {
                if ((ByteArray[0] & 2) != 0)
                {
                    picBoxInput2.Image = Properties.Resources.LED_ON1;
                }
                else
                {
                    picBoxInput2.Image = Properties.Resources.LED_ON;
                }
            }
            else
                picBoxInput2.Image = Properties.Resources.LED_OFF;

            if (lblInput3.Enabled == true)
            {
                if ((ByteArray[0] & 4) != 0)
                {
                    picBoxInput3.Image = Properties.Resources.LED_ON1;
                }
                else
                {
                    picBoxInput3.Image = Properties.Resources.LED_ON;
                }
            }
            else
                picBoxInput3.Image = Properties.Resources.LED_OFF;

            if (lblInput4.Enabled == true)
            {
                if ((ByteArray[0] & 8) != 0)
                {
                    picBoxInput4.Image = Properties.Resources.LED_ON1;
                }
                else
                {
                    picBoxInput4.Image = Properties.Resources.LED_ON;
                }
            }
            else
                picBoxInput4.Image = Properties.Resources.LED_OFF;
        }

        private void btnSerialConfigClear_Click(object sender, System.EventArgs e)
        {
            // Only the configuration text box is cleared; nothing is sent to the unit.
            rtbConfig.Text = "";
        }
    }
}
