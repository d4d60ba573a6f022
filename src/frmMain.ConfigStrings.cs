/*
 * Edits, stores and sends the device's startup command strings, and sends its serial and IR
 * settings. Each of the USERSTR_COUNT entries is kept as display text in StartupString. That text
 * is built by appending coloured "label - content" pieces in rtbConfig, and each entry's resend
 * flag is packed as a bit in RepeatState. Switching entries, opening the config dialog and
 * uploading all call Save_String_Setting first, so the entry still shown in rtbConfig is written
 * back. Uploading turns entry text into length-prefixed hex with ConvertUserStringToHex, and
 * ConvertUserStringToText turns read-back hex into text again. Every request goes through shared
 * fields (UpdateString, UpdateByte, byteCount, rdType and the load counters) that are set just
 * before SendCommand.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace HR_4P_Programmer
{
    public  partial class frmMain :Form
    {
        /// <summary>
        /// Appends one labelled piece to the entry shown in rtbConfig, chosen by the clicked
        /// button's Tag: "1" Serial, "2" IR, "3" Delay, "4" Output, "5" Pulse. Any other Tag
        /// appends nothing. Each piece is a blue label ending in " - " followed by black content,
        /// with no separator before the next label. DisplayUserString and ConvertUserStringToHex
        /// split on that layout, so a format change here needs matching changes in them and in
        /// ConvertUserStringToText.
        /// </summary>
        private void ConfigAdd_Click(object sender, System.EventArgs e)
        {
            string ConfigNum;
            string TxtSelStart;
            int AddCount;
            // The Tag is compared as text in the switch below, so the cases match the strings "1"
            // to "5", not numbers.
            ConfigNum =((Button) sender).Tag.ToString();
            System.Convert.ToInt16(ConfigNum);

            switch (ConfigNum) {
                case "1":
                    // SelectionColor is set before each AppendText so the appended text takes that
                    // colour: the label goes in blue, then the colour is set back to black for the
                    // content.
                    rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                    rtbConfig.AppendText(" Serial - ");
                    rtbConfig.SelectionColor = System.Drawing.Color.Black;
                    rtbConfig.AppendText(txtBoxCmdConfig.Text);
                    break;
                case "2":
                    rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                    rtbConfig.AppendText(" IR - ");
                    rtbConfig.SelectionColor = System.Drawing.Color.Black;
                    // The IR content starts with the protocol's SelectedIndex, which
                    // ConvertUserStringToHex reads back to choose the byte layout. With nothing
                    // selected the index is -1, which falls to the default case and gives
                    // "-1,00,00".
                    AddCount = cboIRProtocolConfig.SelectedIndex;
                    switch (AddCount)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            // Protocols 0 to 4 use the short form protocol,address,command, which
                            // is later encoded as three bytes.
                            UpdateString = AddCount + "," + txtBoxIRAddressConfig.Text + "," + txtBoxIRCommandConfig.Text;
                            break;
                        case 5:
                            // Protocol 5 takes the long form only when currentFirmware is at least
                            // SUPPORTED_FW_VERSION. ConvertUserStringToHex makes the same
                            // comparison to pick the matching layout, so the version must not
                            // change between building and uploading the text.
                            if (currentFirmware < SUPPORTED_FW_VERSION)
                            {
                                UpdateString = AddCount + "," + txtBoxIRAddressConfig.Text + "," + txtBoxIRCommandConfig.Text;
                            }
                            else
                            {
                                // Long form: protocol, high address byte, address, command, then
                                // the mode index as two hex digits, for example 5,12,34,56,01,
                                // which encodes as five bytes.
                                UpdateString = AddCount + "," + txtBoxIRAddressHBConfig.Text + "," + txtBoxIRAddressConfig.Text + "," + txtBoxIRCommandConfig.Text + "," + cboIRModeConfig.SelectedIndex.ToString("X2");
                            }

                            break;
                        case 6:
                        case 7:
                            // Protocols 6 and 7 add the high address byte but no mode, giving four
                            // fields that encode as four bytes.
                            UpdateString = AddCount + "," + txtBoxIRAddressHBConfig.Text + "," + txtBoxIRAddressConfig.Text + "," + txtBoxIRCommandConfig.Text;
                            break;
                        case 8:
                            // The memory location is written as a one-based, two-digit hex number,
                            // so the first location becomes "01".
                            TxtSelStart = (cboIRMemoryLocation.SelectedIndex + 1).ToString("X2");
                            // The addition happens before the string concatenation, so index 8 is
                            // written as protocol 9, for example 9,01,00, and the mode index is
                            // written as two hex digits.
                            UpdateString = AddCount + 1 + "," + TxtSelStart + "," + cboIRMemModeConfig.SelectedIndex.ToString("X2");
                            break;
                        default:
                            UpdateString = AddCount + "," + "00,00";
                            break;
                    }
                    rtbConfig.AppendText(UpdateString);
                    break;
                case "3":
                    rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                    rtbConfig.AppendText(" Delay - ");
                    rtbConfig.SelectionColor = System.Drawing.Color.Black;
                    // Minutes, seconds and the last field are each zero-padded to two digits and
                    // joined with ":", so 1, 30 and 5 give 01:30:05. ConvertUserStringToHex splits
                    // this text on the colons.
                    AddCount = (int)DelayTimeMM.Value;
                    UpdateString = AddCount.ToString("00");
                    AddCount = (int)DelayTimeSS.Value;
                    UpdateString = UpdateString + ":" + AddCount.ToString("00");
                    AddCount = (int)DelayTimeMS.Value;
                    UpdateString = UpdateString + ":" + AddCount.ToString("00");
                   rtbConfig.AppendText(UpdateString);
                    break;
                case "4":
                    rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                    rtbConfig.AppendText(" Output - ");
                    rtbConfig.SelectionColor = System.Drawing.Color.Black;
                    rtbConfig.AppendText(cboOutputChannelConfig.Text);
                    break;
                case "5":
                    rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                    rtbConfig.AppendText(" Pulse - ");
                    rtbConfig.SelectionColor = System.Drawing.Color.Black;
                    // With a pulse count of 1 the off time is written as 1 instead of
                    // numPulseOff's value. The content is channel text,count,on,off either way, so
                    // the parser always finds four fields.
                    if (numPulse.Value == 1)
                    {
                        UpdateString = cboPulseChannelConfig.Text + "," + numPulse.Value + "," + numPulseOn.Value + "," + 1;
                    }
                    else
                    {
                        UpdateString = cboPulseChannelConfig.Text + "," + numPulse.Value + "," + numPulseOn.Value + "," + numPulseOff.Value; 
                    }

                    rtbConfig.AppendText(UpdateString);
                    break;
            }
        }

        /// <summary>
        /// Pressing Return in the command box appends the literal text "&amp;H0D" instead of a line
        /// break. In Text mode ConvertUserStringToHex turns "&amp;H" plus two hex digits into that
        /// single byte, here a carriage return.
        /// </summary>
        private void txtBoxCmdConfig_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBoxCmdConfig.Text = txtBoxCmdConfig.Text + "&H0D";
            }
        }
        /// <summary>
        /// Switches the entry being edited. The previous entry is saved first because
        /// DisplayUserString clears rtbConfig. A prevFunctionIndex below zero means no entry has
        /// been shown yet, so nothing is saved.
        /// </summary>
        private void cboFunctionConfig_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (prevFunctionIndex >= 0)
            {
                Save_String_Setting();
            }
            DisplayUserString(StartupString[cboFunctionConfig.SelectedIndex]);
            // Sets chkBoxResend from the entry's RepeatState bit. Entries 0 and 1 use bits 0 and 1
            // of RepeatState[0], and entries 2 to 9 use bits 0 to 7 of RepeatState[1]; for example
            // entry 4 tests RepeatState[1] & 4. An index outside 0 to 9 leaves the box unchanged.
            switch (cboFunctionConfig.SelectedIndex)
            {
                case 0:
                    if ((RepeatState[0] & 1) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 1:
                    if ((RepeatState[0] & 2) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 2:
                    if ((RepeatState[1] & 1) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 3:
                    if ((RepeatState[1] & 2) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 4:
                    if ((RepeatState[1] & 4) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 5:
                    if ((RepeatState[1] & 8) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 6:
                    if ((RepeatState[1] & 16) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 7:
                    if ((RepeatState[1] & 32) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;

                case 8:
                    if ((RepeatState[1] & 64) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
                case 9:
                    if ((RepeatState[1] & 128) == 0)
                    {
                        chkBoxResend.Checked = false;
                    }
                    else
                    {
                        chkBoxResend.Checked = true;
                    }
                    break;
            }
            // This is recorded only after the new entry is loaded, so the next switch saves into
            // this entry and not into the one being switched to.
            prevFunctionIndex = cboFunctionConfig.SelectedIndex;
        }
        /// <summary>
        /// Writes the shown entry back in two parts: the plain text of rtbConfig goes into
        /// StartupString[prevFunctionIndex], and chkBoxResend goes into that entry's RepeatState
        /// bit. Colours are lost and only the label and content text remain, which is what the
        /// parsers split on. Callers check that prevFunctionIndex is at least zero first, and the
        /// bit map is the same as in cboFunctionConfig_SelectedIndexChanged.
        /// </summary>
        private void Save_String_Setting() 
        {
            StartupString[prevFunctionIndex] = rtbConfig.Text;
            // When checked, the entry's bit is set with OR and the other bits are kept; for
            // example entry 5 ORs 8 into RepeatState[1].
            if (chkBoxResend.Checked) 
            {
                switch (prevFunctionIndex)
                {
                    case 0:
                        RepeatState[0] = (byte)(RepeatState[0] | 1);
                        break;
                    case 1:
                        RepeatState[0] = (byte)(RepeatState[0] | 2);
                        break;
                    case 2:
                        RepeatState[1] = (byte)(RepeatState[1] | 1);
                        break;
                    case 3:
                        RepeatState[1] = (byte)(RepeatState[1] | 2);
                        break;
                    case 4:
                        RepeatState[1] = (byte)(RepeatState[1] | 4);
                        break;
                    case 5:
                        RepeatState[1] = (byte)(RepeatState[1] | 8);
                        break;
                    case 6:
                        RepeatState[1] = (byte)(RepeatState[1] | 16);
                        break;
                    case 7:
                        RepeatState[1] = (byte)(RepeatState[1] | 32);
                        break;
                    case 8:
                        RepeatState[1] = (byte)(RepeatState[1] | 64);
                        break;
                    case 9:
                        RepeatState[1] = (byte)(RepeatState[1] | 128);
                        break;
                }
            }
            else
            {
                // When unchecked, the bit is cleared with AND against its complement. For example
                // 247 is every bit except 8, so entry 5 clears only that bit. An index outside 0
                // to 9 changes no bit.
                switch (prevFunctionIndex)
                {
                    case 0:
                        RepeatState[0] = (byte)(RepeatState[0] &254);
                        break;
                    case 1:
                        RepeatState[0] = (byte)(RepeatState[0] & 253);
                        break;
                    case 2:
                        RepeatState[1] = (byte)(RepeatState[1] &254);
                        break;
                    case 3:
                        RepeatState[1] = (byte)(RepeatState[1] & 253);
                        break;
                    case 4:
                        RepeatState[1] = (byte)(RepeatState[1] & 251);
                        break;
                    case 5:
                        RepeatState[1] = (byte)(RepeatState[1] & 247);
                        break;
                    case 6:
                        RepeatState[1] = (byte)(RepeatState[1] & 239);
                        break;
                    case 7:
                        RepeatState[1] = (byte)(RepeatState[1] & 223);
                        break;
                    case 8:
                        RepeatState[1] = (byte)(RepeatState[1] & 191);
                        break;
                    case 9:
                        RepeatState[1] = (byte)(RepeatState[1] & 127);
                        break;

                }

            }
        }
        /// <summary>
        /// Redraws rtbConfig from stored entry text, colouring each label blue and its content
        /// black as ConfigAdd_Click does. Each pass takes the text up to and including the first "
        /// - " as the label. MainMod.GetStringContent on the rest gives the content, and Input then
        /// moves on to the next label. An empty content ends the loop, and a null or empty Input
        /// leaves the box cleared.
        /// </summary>
        private void DisplayUserString(string Input)
        {
            string str;
            int indexColor;

            rtbConfig.Clear();
            while ((Input != "") && (Input != null))
            {
                indexColor = Input.IndexOf(" - ");
                str = Input.Substring(0, indexColor + 3); //Color Text Only
                rtbConfig.SelectionColor = System.Drawing.Color.Blue;
                rtbConfig.AppendText(str);
                rtbConfig.SelectionColor = System.Drawing.Color.Black;

                str = Input.Substring(str.Length);
                string Result = MainMod.GetStringContent(str);
                if (Result != "")
                {
                    // Input continues from just after the content, which relies on
                    // GetStringContent returning the leading part of str.
                    Input = str.Substring(Result.Length);
                    rtbConfig.AppendText(Result);
                }
                else
                {
                    Input = "";
                }
            }
        }
        /// <summary>
        /// Turns one entry's display text into the hex stored on the device. Each labelled piece
        /// becomes a command code byte, a length byte counting the bytes after it, then those
        /// bytes; for example Delay 01:30:05 becomes 03 03 01 1E 05 (spaces shown only for
        /// reading). Pieces are joined with nothing between them. The layouts must stay in step
        /// with ConvertUserStringToText, which reads them back.
        /// </summary>
        private string ConvertUserStringToHex(string Input)
        {
                int position;
                byte[] tempbyte;
                string translateString;
                string str, str2, str3, HexToPass;
                string SerialHex;
                SerialHex = "";
                translateString = "";
                HexToPass = "";
                // Each pass handles one piece, splitting label and content the same way
                // DisplayUserString does.
                while ((Input != "") && (Input != null))
                {
                    position = Input.IndexOf(" - ");
                    // str holds everything up to and including the first " - ", and it must equal
                    // an EntryLabels item for a command code to be written.
                    str = Input.Substring(0, position + 3);
                    // The command code is the label's index in EntryLabels plus one, so the order of
                    // EntryLabels fixes the codes 01..05 that ConvertUserStringToText decodes. A
                    // label that matches none of them adds no code, yet its fields are still
                    // appended below.
                    for (int i = 0; i < 5; i++)
                    {
                        // Get Command Code from Configuration String
                        if (str == EntryLabels[i])
                        {
                            HexToPass = HexToPass + (i + 1).ToString("X2");
                            break;
                        }
                    }
                    str3 = Input.Substring(str.Length);
                    str2 = MainMod.GetStringContent(str3);
                    if (str2 != "")
                    {
                        Input = str3.Substring(str2.Length);
                        switch (str)
                        {
                            case " Serial - ":
                                // In Text mode the content is characters that may contain &H
                                // escapes. In any other mode the content is taken to be hex digits
                                // already.
                                if (cboModeConfig.Text == "Text")
                                {
                                    // Only the first "<CR>" counts, and everything after it is
                                    // dropped.
                                    position = str2.IndexOf("<CR>");
                                    if (position >= 0)
                                    {
                                        str3 = str2.Substring(0, position) + char.ConvertFromUtf32(13); //Replace <CR> with Carriage Return  
                                    }
                                    else
                                    {
                                        str3 = str2;
                                    }

                                    // Walks the text one "&" at a time. "&H" or "&h" plus two
                                    // characters adds those two characters as a raw hex byte,
                                    // after the bytes of any text before it. An "&" not followed
                                    // by H is kept as ordinary text along with the text before it,
                                    // and text with no "&" is converted whole. For example AB&H0D
                                    // gives the bytes AE.GetBytes returns for AB, followed by 0D.
                                    while (str3 != "")
                                    {
                                        position = str3.IndexOf("&");
                                        if (position >= 0)
                                        {
                                            str = str3.Substring(position + 1, 1);
                                            if ((str == "h") || (str == "H"))
                                            {
                                                str = str3.Substring(position + 2, 2);
                                                if (str3.Substring(0, position) != "")
                                                {
                                                    tempbyte = AE.GetBytes(str3.Substring(0, position));
                                                    translateString = com.ByteToHex(tempbyte);
                                                    // Spaces from com.ByteToHex are removed so that two
                                                    // hex characters equal one byte when the length is
                                                    // worked out below.
                                                    translateString = translateString.Replace(" ", "");
                                                    SerialHex = SerialHex + translateString + str;
                                                }
                                                else
                                                {
                                                    SerialHex = SerialHex + str;
                                                }
                                                // Skips past the "&", the "H" and the two escape
                                                // characters.
                                                str3 = str3.Substring(position + 4);
                                            }
                                            else
                                            {
                                                tempbyte = AE.GetBytes(str3.Substring(0, position + 1));
                                                translateString = com.ByteToHex(tempbyte);
                                                translateString = translateString.Replace(" ", "");
                                                SerialHex = SerialHex + translateString;
                                                str3 = str3.Substring(position + 1);
                                            }
                                        }
                                        else
                                        {
                                            tempbyte = AE.GetBytes(str3);
                                            str3 = com.ByteToHex(tempbyte);
                                            str3 = str3.Replace(" ", "");
                                            SerialHex = SerialHex + str3;
                                            str3 = "";
                                        }
                                    }
                                    // The length byte is the hex character count halved. SerialHex
                                    // is then cleared so the next Serial piece starts empty.
                                    HexToPass = HexToPass + (SerialHex.Length / 2).ToString("X2") + SerialHex;
                                    SerialHex = "";
                                }
                                else
                                {
                                    // In hex mode the spaces are removed and the digits are stored
                                    // as typed, with the length taken as character count / 2; for
                                    // example "0D 0A" gives 02 0D0A.
                                    str2 = str2.Replace(" ", "");
                                    HexToPass = HexToPass + (str2.Length / 2).ToString("X2") + str2;
                                }
                                break;
                            case " IR - ":
                                // The first comma-separated field is the protocol number, and it
                                // picks the layout: 5 on newer firmware gives five bytes, 6 or 7
                                // gives four, and any other protocol gives three.
                                position = str2.IndexOf(",");
                                str3 = str2.Substring(0, position);
                                // A protocol field of "-1" is the text produced when no protocol
                                // was selected (SelectedIndex -1 in ConfigAdd_Click). It encodes
                                // in the short layout with all three bytes zero, length 03.
                                if (str3 == "-1")
                                { //Remove
                                    HexToPass = HexToPass + 3.ToString("X2") + "000000";
                                }
                                else
                                {
                                    if (str3 == "5")
                                    {
                                        // This firmware check matches the one in ConfigAdd_Click.
                                        // Older firmware writes length 03 and uses only the two
                                        // trailing fields. Newer firmware writes length 05 and
                                        // reads the high address and the address here, and the
                                        // shared tail then adds command and mode.
                                        if (currentFirmware < SUPPORTED_FW_VERSION)
                                        {
                                            HexToPass = HexToPass + 3.ToString("X2") + System.Convert.ToInt16(str3).ToString("X2");
                                            str2 = str2.Substring(position + 1);
                                        }
                                        else
                                        {
                                            HexToPass = HexToPass + 5.ToString("X2") + System.Convert.ToInt16(str3).ToString("X2");
                                            str2 = str2.Substring(position + 1);
                                            position = str2.IndexOf(",");
                                            str3 = str2.Substring(0, position);
                                            // Field rule used for every byte below: a
                                            // two-character field is copied as hex digits, and a
                                            // one-character field is parsed as a decimal digit and
                                            // padded, so 7 gives 07. A field of any other length
                                            // writes 00.
                                            if (str3.Length == 2)
                                            {
                                                HexToPass = HexToPass + str3;
                                            }
                                            else if (str3.Length == 1)
                                            {
                                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");

                                            }
                                            else
                                            {
                                                HexToPass = HexToPass + "00";
                                            }

                                            str2 = str2.Substring(position + 1);
                                            position = str2.IndexOf(",");
                                            str3 = str2.Substring(0, position);
                                            if (str3.Length == 2)
                                            {
                                                HexToPass = HexToPass + str3;
                                            }
                                            else if (str3.Length == 1)
                                            {
                                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                            }
                                            else
                                            {
                                                HexToPass = HexToPass + "00";
                                            }

                                            str2 = str2.Substring(position + 1);
                                        }
                                    }
                                    else if ((str3 == "6") || (str3 == "7"))
                                    {
                                        // Protocols 6 and 7 write length 04, the protocol and then
                                        // the high address byte; the shared tail adds address and
                                        // command.
                                        HexToPass = HexToPass + 4.ToString("X2") + System.Convert.ToInt16(str3).ToString("X2");
                                        str2 = str2.Substring(position + 1);
                                        position = str2.IndexOf(",");
                                        str3 = str2.Substring(0, position);
                                        if (str3.Length == 2)
                                        {
                                            HexToPass = HexToPass + str3;
                                        }
                                        else if (str3.Length == 1)
                                        {
                                            HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                        }
                                        else
                                        {
                                            HexToPass = HexToPass + "00";
                                        }

                                        str2 = str2.Substring(position + 1);
                                    }
                                    else
                                    {
                                        // Every other protocol, including 9 from the memory
                                        // option, writes length 03 and the protocol byte, followed
                                        // by the two fields of the shared tail.
                                        HexToPass = HexToPass + 3.ToString("X2") + System.Convert.ToInt16(str3).ToString("X2");
                                        str2 = str2.Substring(position + 1);
                                    }
                                    // Shared tail: the next field, then the final field after the
                                    // last comma. If the next field is neither one nor two
                                    // characters, 0000 is written and the final field is ignored,
                                    // so the byte count still equals the length already written.
                                    position = str2.IndexOf(",");
                                    str3 = str2.Substring(0, position);
                                    if (str3.Length == 2)
                                    {
                                        HexToPass = HexToPass + str3;
                                        str2 = str2.Substring(position + 1);
                                        if (str2.Length == 2)
                                        {
                                            HexToPass = HexToPass + str2;
                                        }
                                        else if (str2.Length == 1)
                                        {
                                            HexToPass = HexToPass + System.Convert.ToInt16(str2).ToString("X2");
                                        }
                                        else
                                        {
                                            HexToPass = HexToPass + "00";
                                        }

                                    }
                                    else if (str3.Length == 1)
                                    {
                                        HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                        str2 = str2.Substring(position + 1);
                                        if (str2.Length == 2)
                                        {
                                            HexToPass = HexToPass + str2;
                                        }
                                        else if (str2.Length == 1)
                                        {
                                            HexToPass = HexToPass + System.Convert.ToInt16(str2).ToString("X2");
                                        }
                                        else
                                        {
                                            HexToPass = HexToPass + "00";
                                        }
                                    }
                                    else
                                    {
                                        HexToPass = HexToPass + "0000";
                                    }


                                }
                                break;
                            case " Delay - ":
                                // Delay writes length 03, then minutes, seconds and the last
                                // field, each parsed as decimal and written as one hex byte, so
                                // 01:30:05 gives 03 01 1E 05.
                                HexToPass = HexToPass + 3.ToString("X2");
                                position = str2.IndexOf(":");
                                str3 = str2.Substring(0, position);
                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                str2 = str2.Substring(position + 1);
                                position = str2.IndexOf(":");
                                str3 = str2.Substring(0, position);
                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                str3 = str2.Substring(position + 1);
                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                break;
                            case " Output - ":
                                // The content is either "Output n On" or "Output n Off", or a form
                                // without "Output", which is sent as channel 05 and shown as RTS
                                // by ConvertUserStringToText. The channel is the text between the
                                // first and second space, so "Output 3 On" gives 02 03 01. The
                                // state byte is 01 only for exactly "On".
                                if (str2.IndexOf("Output") >= 0)
                                {
                                    position = str2.IndexOf(" ");
                                    str3 = str2.Substring(position + 1);
                                    position = str3.IndexOf(" ");
                                    str2 = str3.Substring(0, position);
                                    HexToPass = HexToPass + 2.ToString("X2") + System.Convert.ToInt16(str2).ToString("X2");
                                    str2 = str3.Substring(position + 1);
                                }
                                else
                                {
                                    position = str2.IndexOf(" ");
                                    HexToPass = HexToPass + 2.ToString("X2") + 5.ToString("X2");
                                    str2 = str2.Substring(position + 1);
                                }
                                if (str2 == "On")
                                {
                                    HexToPass = HexToPass + 1.ToString("X2");
                                }
                                else
                                {
                                    HexToPass = HexToPass + 0.ToString("X2");
                                }
                                break;
                            case " Pulse - ":
                                // Pulse uses the same channel rule as Output but splits on commas:
                                // "Output 2,3,10,20" gives length 04 and channel 02, then 03, 0A
                                // and 14 from the decimal count, on time and off time. Content
                                // without "Output" uses channel 05.
                                if (str2.IndexOf("Output") >= 0)
                                {
                                    position = str2.IndexOf(" ");
                                    str3 = str2.Substring(position + 1);
                                    position = str3.IndexOf(",");
                                    str2 = str3.Substring(0, position);
                                    HexToPass = HexToPass + 4.ToString("X2") + System.Convert.ToInt16(str2).ToString("X2");
                                    str3 = str3.Substring(position + 1);
                                }
                                else
                                {
                                    position = str2.IndexOf(",");
                                    HexToPass = HexToPass + 4.ToString("X2") + 5.ToString("X2");
                                    str3 = str2.Substring(position + 1);
                                }
                                position = str3.IndexOf(",");
                                str2 = str3.Substring(0, position);
                                HexToPass = HexToPass + System.Convert.ToInt16(str2).ToString("X2");
                                str3 = str3.Substring(position + 1);
                                position = str3.IndexOf(",");
                                str2 = str3.Substring(0, position);
                                HexToPass = HexToPass + System.Convert.ToInt16(str2).ToString("X2");
                                str3 = str3.Substring(position + 1);
                                HexToPass = HexToPass + System.Convert.ToInt16(str3).ToString("X2");
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        Input = "";
                    }
                }
                // An entry with no pieces still returns one byte, so the caller always gets a
                // non-empty string.
                if (HexToPass == "")
                {
                    HexToPass = "00";
                }
                return HexToPass;
            }
        /// <summary>
        /// Turns one read-back entry from hex into display text and stores it in
        /// StartupString[RdCnt]. The first byte is the byte count of the rest and must match it
        /// exactly; otherwise ResetFlags is called and the read is reported as failed. Input under
        /// two characters stores an empty entry. For example 05 03 03 01 1E 05 passes the count
        /// check and yields " Delay - 01:30:05".
        /// </summary>
        private void ConvertUserStringToText(string Input, int RdCnt)
        {
            int i;
            uint k;
            int charCount;
            string TxtFileDat;
            string dataString;
            string str;
            // Spaces are removed first so that every byte is exactly two characters.
            Input = Input.Replace(" ", "");
            if (Input.Length > 1)
            {
                dataString = Input.Substring(0, 2);
                // The count is hex, so "05" means five bytes follow.
                charCount = System.Convert.ToUInt16(dataString, 16);
                Input = Input.Substring(2);
                TxtFileDat = "";
                if (charCount == (Input.Length / 2))
                {
                    while (Input != "")
                    {
                        dataString = Input.Substring(0, 2);
                        Input = Input.Substring(2);
                        switch (dataString)
                        {
                            // Code 00 discards the text built so far for this entry.
                            case "00":
                                TxtFileDat = "";
                                break;
                            case "01":
                                TxtFileDat = TxtFileDat + " Serial - ";
                                // Serial: the byte after the code is the character count, and
                                // exactly that many bytes are taken as data.
                                dataString = Input.Substring(0, 2);
                                charCount = System.Convert.ToUInt16(dataString, 16);
                                dataString = Input.Substring(2, charCount * 2);
                                Input = Input.Substring((2 + charCount * 2));
                                for (i = 0; i < charCount; i++)
                                {
                                    // In Text mode a carriage return is shown as &H0D and bytes 32
                                    // to 126 as characters. Any other byte becomes &h plus its two
                                    // hex digits, the escape form ConvertUserStringToHex reads.
                                    // Other modes show each byte as two hex digits followed by a
                                    // space.
                                    if (cboModeConfig.Text == "Text")
                                    {
                                        k = System.Convert.ToUInt32(dataString.Substring(0, 2), 16);
                                        if ((k == 13) || ((k >= 32) && (k < 127)))
                                        {
                                            char myChar = System.Convert.ToChar(k);
                                            // Valid Char
                                            str = myChar.ToString();
                                            if (str == "\r")
                                            {
                                                str = "&H0D";
                                            }
                                        }
                                        else
                                        {
                                            str = "&h" + dataString.Substring(0, 2);
                                        }
                                        TxtFileDat = TxtFileDat + str;
                                        dataString = dataString.Substring(2);
                                    }
                                    else
                                    {
                                        TxtFileDat = TxtFileDat + dataString.Substring(0, 2) + " ";
                                        dataString = dataString.Substring(2);
                                    }
                                }
                                break;
                            case "02":
                                TxtFileDat = TxtFileDat + " IR - ";
                                dataString = Input.Substring(0, 2);
                                // IR: the length byte chooses the layout. 05 gives protocol, high
                                // address, address, command and mode; 04 gives protocol, high
                                // address, address and command; anything else gives protocol,
                                // address and command. The protocol is shown as a number and the
                                // other fields as their hex digits, matching the text
                                // ConfigAdd_Click builds.
                                if (dataString == "05")
                                {
                                    dataString = Input.Substring(2, 10);
                                    Input = Input.Substring(12);
                                    str = dataString.Substring(0, 2);
                                    // The protocol's hex digits are parsed as decimal, which gives
                                    // the same number for protocols 0 to 9. A "-1" protocol was
                                    // sent as 00, so it comes back as 0.
                                    TxtFileDat = TxtFileDat + System.Convert.ToInt16(str).ToString() + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    TxtFileDat = TxtFileDat + dataString;
                                }
                                else if (dataString == "04")
                                {
                                    dataString = Input.Substring(2, 8);
                                    Input = Input.Substring(10);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + System.Convert.ToInt16(str).ToString() + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    TxtFileDat = TxtFileDat + dataString;

                                }
                                else
                                {
                                    dataString = Input.Substring(2, 6);
                                    Input = Input.Substring(8);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + System.Convert.ToInt16(str).ToString() + ",";
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + str + ",";
                                    dataString = dataString.Substring(2);
                                    TxtFileDat = TxtFileDat + dataString;

                                }

                                break;
                            case "03":
                                TxtFileDat = TxtFileDat + " Delay - ";
                                // Delay skips its length byte and shows the next three bytes as
                                // two-digit decimal numbers joined by colons, so 01 1E 05 gives
                                // 01:30:05.
                                dataString = Input.Substring(2, 6);
                                Input = Input.Substring(8);
                                for (i = 0; i < 3; i++)
                                {
                                    TxtFileDat = TxtFileDat + System.Convert.ToUInt32(dataString.Substring(0, 2), 16).ToString("00");
                                    if (i < 2)
                                    {
                                        TxtFileDat = TxtFileDat + ":";
                                    }
                                    dataString = dataString.Substring(2);
                                }
                                break;
                            case "04":
                                TxtFileDat = TxtFileDat + " Output - ";
                                dataString = Input.Substring(2, 4);
                                Input = Input.Substring(6);
                                str = dataString.Substring(0, 2);
                                // A channel above 4 is shown as RTS, which ConvertUserStringToHex
                                // sends back as 05; any other channel is shown as "Output n". A
                                // state of 00 is shown as Off and any other value as On.
                                if (System.Convert.ToInt16(str) > 4)
                                {
                                    TxtFileDat = TxtFileDat + "RTS";
                                }
                                else
                                {
                                    TxtFileDat = TxtFileDat + "Output " + System.Convert.ToInt16(str).ToString();
                                }
                                str = dataString.Substring(2);
                                if (str == "00")
                                {
                                    TxtFileDat = TxtFileDat + " Off";
                                }
                                else
                                {
                                    TxtFileDat = TxtFileDat + " On";
                                }
                                break;
                            case "05":
                                TxtFileDat = TxtFileDat + " Pulse - ";
                                dataString = Input.Substring(2, 8);
                                Input = Input.Substring(10);
                                str = dataString.Substring(0, 2);
                                // Pulse uses the same channel rule, then shows count, on time and
                                // off time as decimal numbers separated by commas, so 05 03 0A 14
                                // gives RTS,3,10,20.
                                if (System.Convert.ToInt16(str) > 4)
                                {
                                    TxtFileDat = TxtFileDat + "RTS,";
                                }
                                else
                                {
                                    TxtFileDat = TxtFileDat + "Output " + System.Convert.ToUInt32(str.Substring(0, 2), 16).ToString() + ",";
                                }
                                for (i = 0; i < 3; i++)
                                {
                                    dataString = dataString.Substring(2);
                                    str = dataString.Substring(0, 2);
                                    TxtFileDat = TxtFileDat + System.Convert.ToUInt32(str.Substring(0, 2), 16).ToString();
                                    if (i < 2)
                                    {
                                        TxtFileDat = TxtFileDat + ",";
                                    }
                                }
                                break;
                            default:
                                // An unknown code is reported in the status strip, but the loop
                                // goes on and reads the next byte as a code.
                                statusStrip.BackColor = System.Drawing.Color.Red;
                                statusStripMessageArea.Text = "Error: Unknown Command Code " + dataString;
                                break;
                        }
                    }
                    // Only the entry being edited is redrawn; the other entries are drawn when
                    // they are selected.
                    StartupString[RdCnt] = TxtFileDat;
                    if (RdCnt == prevFunctionIndex)
                    {
                        DisplayUserString(StartupString[RdCnt]);
                    }
                }
                else
                {
                    ResetFlags();
                    statusStrip.BackColor = System.Drawing.Color.Red;
                    statusStripMessageArea.Text = "Error Downloading Configuration!";
                }
            }
            else 
            {
               StartupString[RdCnt] = "";
            }
        }

        /// <summary>
        /// Opens frmConfig as a modal dialog, passing every stored entry plus the IR names and
        /// strings. The shown entry is saved first so the dialog sees its latest text. Closing with
        /// Yes starts an upload through btnUpload; any other result does nothing more.
        /// </summary>
        private void btnShowConfig_Click(object sender, System.EventArgs e)
        {
            if (prevFunctionIndex >= 0)
            {
                Save_String_Setting();
            }
            using (frmConfig theForm = new frmConfig())
            {
                // Set up the delegates before load and show
                for (int i = 0; i < USERSTR_COUNT; i++)
                {
                    theForm.SetCfgStr(i, StartupString[i]);
                }
                for (int i = 0; i < IRMEMLOCATIONS; i++)
                {
                    theForm.IRNm(i, IRNameArray[i]);
                    theForm.IRStr(i, IRStringArray[i]);
                }
                // Now it's safe to show the form
                DialogResult result = theForm.ShowDialog();
                if (result != System.Windows.Forms.DialogResult.Cancel)
                {
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnUpload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Starts an upload of the stored entries. The packet is a four-hex-digit address, one
        /// length byte, then the converted hex. The loop sends the first entry whose converted hex
        /// is not empty and then stops. LoadCount, LoadMaxCount, ReadCount and AllFlag are shared
        /// fields set here before the send.
        /// </summary>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {
                if (ConnectionReady())
                {
                    int ASCII_Len;
                    string[] thisString = new string[USERSTR_MAXSIZE + 1];
                    bool DoneFlag = false;

                    if (prevFunctionIndex >= 0)
                    {
                        Save_String_Setting();
                    }
                    statusStrip.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    statusStripMessageArea.Text = "Uploading Configuration...";
                    LoadMaxCount = USERSTR_COUNT;
                    LoadCount = 0;
                    ReadCount = 0;
                    AllFlag = true;
                    while (!DoneFlag)
                    {
                        // The address is USERSTRMEMSTART plus LoadCount slots of USERSTR_MAXSIZE
                        // each, so LoadCount 2 gives USERSTRMEMSTART + 2 * USERSTR_MAXSIZE,
                        // written as four hex digits.
                        UpdateString = (USERSTRMEMSTART + LoadCount * USERSTR_MAXSIZE).ToString("X4");
                        thisString[LoadCount] = ConvertUserStringToHex(StartupString[LoadCount]); // Custom String
                        // Check for empty String (i.e., no command)
                        if (thisString[LoadCount] != "")
                        {
                            ASCII_Len = thisString[LoadCount].Length / 2;
                            // An entry longer than USERSTR_MAXSIZE bytes is not sent: ResetFlags
                            // is called, the error is shown, and the loop still ends.
                            if (ASCII_Len <= USERSTR_MAXSIZE)
                            {
                                UpdateString = UpdateString + ASCII_Len.ToString("X2") + thisString[LoadCount];
                                // byteCount and UpdateByte hold the packet as bytes for
                                // SendCommand, and rdType marks the request as Upload.
                                byteCount = UpdateString.Length / 2;
                                UpdateByte = com.HexToByte(UpdateString);
                                rdType = DataReadType.Upload;
                                SendCommand("we", DataReadType.Upload);
                                ShowOneMoment();
                            }
                            else
                            {
                                ResetFlags();
                                statusStrip.BackColor = System.Drawing.Color.Red;
                                statusStripMessageArea.Text = "Error: String Exceeds 250 Byte Limit";
                            }
                            DoneFlag = true;
                        }
                        else
                        {
                            // Moves on to the next entry. After the last entry the loop ends with
                            // the status cleared and nothing sent.
                            LoadCount = LoadCount + 1;
                            if (LoadCount == LoadMaxCount)
                            {
                                DoneFlag = true;
                                statusStrip.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                                statusStripMessageArea.Text = "";
                            }
                        }
                    }
                }
        
        }

        /// <summary>
        /// Starts reading the entries back. Only the start address USERSTRMEMSTART is sent, as two
        /// bytes with "re", and the load counters are reset before sending.
        /// </summary>
        private void btnDownload_Click(object sender, System.EventArgs e)
        {
            if (ConnectionReady())
            {
                statusStrip.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                statusStripMessageArea.Text = "Downloading Configuration ...";
                LoadMaxCount =  USERSTR_COUNT;
                LoadCount = 0;
                ReadCount = 0;
                AllFlag = true;
                UpdateString = USERSTRMEMSTART.ToString("X4");

                byteCount = UpdateString.Length / 2;
                UpdateByte = com.HexToByte(UpdateString);
                rdType = DataReadType.Download;
                SendCommand("re", DataReadType.Download);
                ShowOneMoment();
            }
        }
        
        /// <summary>
        /// Asks for confirmation, then sends "FDFT" with rdType set to FactoryDefault and
        /// Global_Var.RxDataDelay set. Answering No sends nothing.
        /// </summary>
        private void mnuItemFactoryDefault_Click(System.Object sender, System.EventArgs e)
        {
            if (ConnectionReady())
            {
                DialogResult msgResult;
                msgResult = MessageBox.Show("Are you sure you want to set the Factory Defaults?", "Setting Factory Defaults",
                    MessageBoxButtons.YesNo);
                if (msgResult == DialogResult.Yes)
                {
                    statusStrip.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    statusStripMessageArea.Text = "Setting Factory Defaults ...";
                    rdType = DataReadType.FactoryDefault;
                    Global_Var.RxDataDelay = true;
                    SendCommand("FDFT", DataReadType.FactoryDefault);
                }
            }
        }
        /// <summary>
        /// Keeps CharDelayValue equal to the spin box, parsed from the text of its value.
        /// </summary>
        private void numCharDelay_ValueChanged(System.Object sender, System.EventArgs e)
        {
            CharDelayValue = System.Convert.ToInt16(numCharDelay.Value.ToString());
        }
        /// <summary>
        /// Starts IR programming from the button. AllFlag is cleared and IRProgramFlag is set
        /// before IRProgram runs, so IRProgram skips its status message.
        /// </summary>
        private void btnIRProgram_Click(System.Object sender, System.EventArgs e)
        {
            AllFlag = false;
            IRProgramFlag = true;
            IRProgram();
        }
        /// <summary>
        /// Builds the IR program packet from a fixed prefix followed by IR_configuration() with
        /// spaces removed, converts it to bytes and sends it with "WE" as a Program request. The
        /// status message appears only when IRProgramFlag is false. SerialProgramFlag is cleared
        /// and ResetFlag set alongside the send.
        /// </summary>
        private void IRProgram()
        {
            if (ConnectionReady())
            {
                UpdateString = "000501";
                UpdateString = UpdateString + IR_configuration();
                UpdateString = UpdateString.Replace(" ", "");
                if (!IRProgramFlag) //Program Config
                {
                    statusStrip.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    statusStripMessageArea.Text = "Uploading IR Configuration ...";
                }
                ReadCount = 0;
                SerialProgramFlag = false;
                ResetFlag = true;
                byteCount = UpdateString.Length / 2;
                UpdateByte = com.HexToByte(UpdateString);
                rdType = DataReadType.Program;
                SendCommand("WE", DataReadType.Program);
            }
        }
        /// <summary>
        /// Builds the serial settings packet and sends it with "WE" as a Program request, with
        /// SerialProgramFlag set. The packet is a fixed prefix, one settings byte, the character
        /// delay as one hex byte, then the RepeatState bytes with spaces removed.
        /// </summary>
        private void SerialProgram()
        {
            if (ConnectionReady())
            {
                byte[] byteTemp;
                byte[] byteTemp1 = com.HexToByte("00");
                UpdateString = "000604";
                // When no baud or parity is chosen, the combo boxes are set to index 4 and index
                // 0, so the form shows the values that are sent.
                if (cboBaudConfig.SelectedIndex == -1)
                {
                    cboBaudConfig.SelectedIndex = 4;
                }
                byteTemp = com.HexToByte(cboBaudConfig.SelectedIndex.ToString("X2"));
                if (cboParityConfig.SelectedIndex == -1)
                {
                    cboParityConfig.SelectedIndex = 0;
                }
                byteTemp1 = com.HexToByte(cboParityConfig.SelectedIndex.ToString("X2"));
                // Parity goes in the high four bits and baud in the low four, so parity 2 and baud
                // 3 give 0x23. Bit 6 (value 64) is then set for mode index 1 and cleared
                // otherwise, 191 being every bit except 64, so with mode 1 that byte becomes 0x63.
                byteTemp1[0] = (byte) (byteTemp1[0] << 4);
                byteTemp1[0] = (byte) (byteTemp1[0] | byteTemp[0]); //combine the baud and parity => byteTemp1[0]
                if (cboModeConfig.SelectedIndex == 1)
                {
                    byteTemp1[0] = (byte)(byteTemp1[0]  | 64);
                }
                else
                {
                    byteTemp1[0] = (byte)(byteTemp1[0]  & 191);
                }
                UpdateString = UpdateString + com.ByteToHex(byteTemp1); //2 chars
                UpdateString = UpdateString + System.Convert.ToInt16(numCharDelay.Value.ToString()).ToString("X2"); //2 chars
                // RepeatState carries each entry's resend bit as Save_String_Setting left it. This
                // method does not call Save_String_Setting, so a change to chkBoxResend is sent
                // only after it has been saved.
                UpdateString = UpdateString + com.ByteToHex(RepeatState);
                UpdateString = UpdateString.Replace(" ", "");
                ReadCount = 0;
                SerialProgramFlag = true;
                byteCount = UpdateString.Length / 2;
                UpdateByte = com.HexToByte(UpdateString);
                rdType = DataReadType.Program;
                SendCommand("WE", DataReadType.Program);
            }
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the application's forms without calling Save_String_Setting, so text still
            // being edited in rtbConfig is not written back to StartupString.
            Application.Exit();
        }
    }
}
