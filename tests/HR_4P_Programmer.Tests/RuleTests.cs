/*
 * Calls the form's private conversion, parsing and configuration methods directly through Ui.Call,
 * Ui.Get and Ui.Set, using a fresh App in each test and no Unit. It also checks the COMPort
 * helpers and CYVEDOR_Mod.GetStringContent on their own. Each test seeds fields or controls, calls
 * one method, then reads back the return value, control state or the status line. The fixed hex
 * strings are exactly the bytes the form must produce or accept. Dialogs records the dialog texts
 * shown in the meantime, so error paths can be counted.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HR_4P_Programmer.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the string encoding, the reply parsers, the bit layouts and the
    /// error paths.
    /// </summary>
    public class RuleTests
    {
        // Entry text as the editor holds it, and the hex of one string as the unit stores it.
        [Theory]
        [InlineData(" Serial - AB&H0DC", "060104" + "41420D43")]
        [InlineData(" Serial - A&h01", "04010241" + "01")]
        [InlineData(" IR - 0,1F,0A", "050203001F0A")]
        [InlineData(" IR - 5,01,1F,0A,03", "07020505011F0A03")]
        [InlineData(" IR - 6,12,34,56", "06020406123456")]
        [InlineData(" IR - 9,05,00", "050203090500")]
        [InlineData(" Delay - 01:30:05", "050303011E05")]
        [InlineData(" Output - Output 3 On", "0404020301")]
        [InlineData(" Output - RTS Off", "0404020500")]
        [InlineData(" Pulse - Output 4,2,10,20", "06050404020A14")]
        [InlineData(" Pulse - RTS,1,5,1", "060504050105" + "01")]
        [InlineData(" Serial - AB Delay - 00:00:01", "09010241420303000001")]
        public void EntriesEncodeToTheUnitsBytesAndDecodeBack(string entry, string stored)
        {
            // In every row, the first byte of stored counts the bytes after it; for example,
            // 060104 41420D43 is 06 followed by six bytes. Each command is then its code, a count
            // and its data. Delay 01:30:05 becomes 03 03 01 1E 05, since 30 is 1E. Output 3 On
            // becomes 04 02 03 01. &H0D in serial text becomes the single byte 0D. The last row
            // puts two commands in one string.
            using (App app = new App())
            {
                // Firmware 2.3 is set first because IR protocol 5 uses its longer layout only from
                // 2.2 on.
                Ui.Set(app.Form, "currentFirmware", 2.3);
                string hex = (string)Ui.Call(app.Form, "ConvertUserStringToHex", entry);
                // Encoding returns the string without its leading count byte, so only the rest is
                // compared.
                Assert.Equal(stored.Substring(2), hex);
                // Decoding takes the full stored string and writes the entry into StartupString at
                // index 4. The round trip must rebuild the editor text exactly, leading space
                // included.
                Ui.Call(app.Form, "ConvertUserStringToText", stored, 4);
                Assert.Equal(entry, Ui.Get<string[]>(app.Form, "StartupString")[4]);
            }
        }

        [Fact]
        public void EncodingFollowsModeFirmwareAndShortFields()
        {
            // currentFirmware keeps the value a new form starts with, so protocol 5 encodes in its
            // short form here.
            using (App app = new App())
            {
                // Text mode: the first <CR> ends the text; a lone '&' is a character.
                Assert.Equal("010341420D", Ui.Call(app.Form, "ConvertUserStringToHex", " Serial - AB<CR>xyz"));
                Assert.Equal("0103412642", Ui.Call(app.Form, "ConvertUserStringToHex", " Serial - A&B"));
                // Protocol 5 has the short layout before firmware 2.2; one digit is a decimal byte.
                Assert.Equal("0203051F0A", Ui.Call(app.Form, "ConvertUserStringToHex", " IR - 5,1F,0A"));
                // The single digits 7 and 8 give 07 and 08, and a protocol of -1 encodes as 00.
                Assert.Equal("0203010708", Ui.Call(app.Form, "ConvertUserStringToHex", " IR - 1,7,8"));
                Assert.Equal("0203000000", Ui.Call(app.Form, "ConvertUserStringToHex", " IR - -1,00,00"));
                // An empty entry still encodes to one 00 byte.
                Assert.Equal("00", Ui.Call(app.Form, "ConvertUserStringToHex", ""));
                // Mode index 1 makes serial text hex pairs, so 41 42 0D become those bytes.
                // Decoding then prints each byte followed by a space.
                app.C<ComboBox>("cboModeConfig").SelectedIndex = 1;
                Assert.Equal("010341420D", Ui.Call(app.Form, "ConvertUserStringToHex", " Serial - 41 42 0D"));
                Ui.Call(app.Form, "ConvertUserStringToText", "0401024142", 1);
                Assert.Equal(" Serial - 41 42 ", Ui.Get<string[]>(app.Form, "StartupString")[1]);
            }
        }

        [Fact]
        public void DecodingRefusesAWrongCountAndFlagsUnknownCodes()
        {
            using (App app = new App())
            {
                // strings is the form's own array, so the later asserts see what decoding writes
                // into it.
                string[] strings = Ui.Get<string[]>(app.Form, "StartupString");
                strings[2] = " Serial - kept";
                // The count 05 claims five bytes but only four follow, so slot 2 keeps its old
                // text and the status reports a download error.
                Ui.Call(app.Form, "ConvertUserStringToText", "05010241 42", 2);
                Assert.Equal(" Serial - kept", strings[2]);
                Assert.Equal("Error Downloading Configuration!", app.Status);
                // A correct count with command code 09 fails and names the code in the status.
                Ui.Call(app.Form, "ConvertUserStringToText", "020900", 2);
                Assert.Equal("Error: Unknown Command Code 09", app.Status);
                // A lone 0 empties the slot instead of failing.
                Ui.Call(app.Form, "ConvertUserStringToText", "0", 2);
                Assert.Equal("", strings[2]);
            }
        }

        [Theory]
        [InlineData("9600 Baud - default", "9600")]
        [InlineData("no marker here", "no marker here")]
        [InlineData("", "")]
        [InlineData("A - B x - c", "A - B")]
        public void GetStringContentDropsTheWordBeforeTheMarker(string input, string content)
        {
            // Text from the last " - " on is dropped along with the word before it. "9600 Baud -
            // default" keeps 9600 and "A - B x - c" keeps "A - B". Text without the marker comes
            // back whole.
            Assert.Equal(content, new CYVEDOR_Mod().GetStringContent(input));
        }

        [Fact]
        public void ComPortConversionsAndTheirErrors()
        {
            COMPort com = new COMPort();
            using (Dialogs dialogs = new Dialogs())
            {
                // Hex input may hold spaces and lower case, and output is upper case with a space
                // after each byte. é becomes 3F, and HexToChar drops a trailing lone digit without
                // a dialog.
                Assert.Equal(new byte[] { 0x0A, 0x1B }, com.HexToByte("0A 1b"));
                Assert.Equal("0A FF ", com.ByteToHex(new byte[] { 0x0A, 0xFF }));
                Assert.Equal("41423F", com.CharToHex("AB\u00e9"));
                Assert.Equal("AB", com.HexToChar("41 42 4"));
                Assert.Empty(dialogs.Seen);

                // Each of these three inputs raises one Conversion Error dialog. An odd digit
                // count gives null, a null array gives "00", and HexToChar stops after the valid
                // A.
                Assert.Null(com.HexToByte("0A1"));
                Assert.Equal("00", com.ByteToHex(null));
                Assert.Equal("A", com.HexToChar("41ZZ"));
                Assert.Equal(3, dialogs.Seen.Count(s => s.StartsWith("Conversion Error")));
            }
        }

        [Fact]
        public void OpenPortRefusesBadSettingsAndMissingPorts()
        {
            COMPort com = new COMPort();
            using (Dialogs dialogs = new Dialogs())
            {
                // All settings are valid, so the first failure comes only from the missing port.
                // The second comes from an unparsable baud rate, and each shows its own Open COM
                // Port dialog.
                com.BaudRate = "9600";
                com.DataBits = "8";
                com.Parity = "None";
                com.StopBits = "1";
                com.PortName = "/dev/no-such-port";
                Assert.False(com.OpenPort());
                com.BaudRate = "fast";
                Assert.False(com.OpenPort());
                Assert.Equal(2, dialogs.Seen.Count(s => s.StartsWith("Open COM Port")));
                // ClosePort returns true even though the port never opened.
                Assert.True(com.ClosePort());
            }
        }

        [Fact]
        public void IOReplyIsParsedOnlyWithSignatureAndLength()
        {
            using (App app = new App())
            {
                // The reply is AA, address 05, RTS/CTS byte 00, I/O byte 9D, FE, firmware 02 01
                // shown as 2.1, then 0D 0A. With 00, flow control is checked, and with 9D only
                // Output 2 is listed.
                Assert.Equal(1, Ui.Call(app.Form, "Display_IO_Info", "AA 05 00 9D FE 02 01 0D 0A "));
                Assert.Equal("05", app.C<TextBox>("txtUnitAddress").Text);
                Assert.Equal("2.1", app.C<TextBox>("txtBoxFirmware").Text);
                Assert.True(app.C<RadioButton>("radBtnFlowControl").Checked);
                Assert.Equal(new object[] { "Output 2 On", "Output 2 Off" }, app.C<ComboBox>("cboOutputChannelConfig").Items.Cast<object>());
                // A leading 0D 0A moves the signature off the first byte; the reply is refused and
                // no status text is set.
                Assert.Equal(0, Ui.Call(app.Form, "Display_IO_Info", "0D 0A AA 05 00 9D FE 02 01 0D 0A "));
                Assert.Equal("", app.Status);
                // A reply that is too short gives Communications Error, and a BB signature is
                // refused as well.
                Assert.Equal(0, Ui.Call(app.Form, "Display_IO_Info", "AA 05 00 9D 0D 0A "));
                Assert.Equal("Communications Error", app.Status);
                Assert.Equal(0, Ui.Call(app.Form, "Display_IO_Info", "BB 05 00 9D FE 02 01 0D 0A "));
            }
        }

        [Fact]
        public void IRReplyIsParsedOnlyWithSignatureAndLength()
        {
            using (App app = new App())
            {
                // 0x73 sets enabled, output and Samsung. 0x40 clears both low bits, so the button
                // reads Learn and is disabled, and high nibble 4 shows Panasonic.
                Assert.Equal(1, Ui.Call(app.Form, "Display_IR_Info", "AA 73 0D 0A "));
                Assert.True(app.C<RadioButton>("radBtnIROutput").Checked && app.C<CheckBox>("chkBoxIREnabled").Checked);
                Assert.Equal("Samsung", app.C<ComboBox>("cboIRProtocol").Text);
                Assert.Equal(1, Ui.Call(app.Form, "Display_IR_Info", "AA 40 0D 0A "));
                Assert.Equal("Learn Panasonic False", app.C<Button>("btnIRLearnSend").Text + " " + app.C<ComboBox>("cboIRProtocol").Text + " " + app.C<Button>("btnIRLearnSend").Enabled);
                // One extra byte gives Communications Error, and a BB signature is refused.
                Assert.Equal(0, Ui.Call(app.Form, "Display_IR_Info", "AA 73 01 0D 0A "));
                Assert.Equal("Communications Error", app.Status);
                Assert.Equal(0, Ui.Call(app.Form, "Display_IR_Info", "BB 73 0D 0A "));
            }
        }

        [Fact]
        public void SerialReplyIsParsedAndWarnsOfRunMode()
        {
            using (App app = new App())
            {
                // 07 becomes the character delay and 03 80 is copied into RepeatState. The byte
                // before 0D 0A sets the mode: FE leaves the status empty, while FF still returns 1
                // but warns of run mode.
                Assert.Equal(1, Ui.Call(app.Form, "Display_IS_Info", "AA 61 07 03 80 F5 10 FE 0D 0A "));
                Assert.Equal("1200 Even Hex 7", app.C<ComboBox>("cboBaudConfig").Text + " " + app.C<ComboBox>("cboParityConfig").Text + " "
                    + app.C<ComboBox>("cboModeConfig").Text + " " + app.C<NumericUpDown>("numCharDelay").Value);
                Assert.Equal(new byte[] { 3, 0x80 }, Ui.Get<byte[]>(app.Form, "RepeatState"));
                Assert.True(app.C<RadioButton>("radBtnRtsOutCtsIn").Checked && app.C<RadioButton>("radBtnOut3").Checked);
                Assert.Equal("", app.Status);
                Assert.Equal(1, Ui.Call(app.Form, "Display_IS_Info", "AA 61 07 03 80 F5 10 FF 0D 0A "));
                Assert.Equal("Run Mode Detected.  Put the switch in the CFG position.", app.Status);
                // Without that last byte the reply is too short and gives Communications Error.
                Assert.Equal(0, Ui.Call(app.Form, "Display_IS_Info", "AA 61 07 03 80 F5 10 0D 0A "));
                Assert.Equal("Communications Error", app.Status);
            }
        }

        [Fact]
        public void FirmwareCheckSetsIRSizesAndRefusesForeignUnits()
        {
            using (App app = new App())
            {
                // Firmware bytes 02 01 set an IR learn size of 145 and 02 02 set 169. app.C reads
                // the form's fields as well as its controls.
                Ui.Call(app.Form, "Check_firmware_compatibility", "AA 01 10 F5 FE 02 01 0D 0A ");
                Assert.True(app.C<bool>("ConnectedOkFlag"));
                Assert.Equal(145, app.C<int>("IRLRNTOTALSIZE"));
                Ui.Call(app.Form, "Check_firmware_compatibility", "AA 01 10 F5 FE 02 02 0D 0A ");
                Assert.Equal(169, app.C<int>("IRLRNTOTALSIZE"));
                // A BB signature clears ConnectedOkFlag even though the earlier calls had set it.
                Ui.Call(app.Form, "Check_firmware_compatibility", "BB 01 10 F5 FE 02 03 0D 0A ");
                Assert.False(app.C<bool>("ConnectedOkFlag"));
                Assert.Equal("Communications Error", app.Status);
            }
        }

        [Fact]
        public void ConfigurationBytesFollowTheControlsAndBack()
        {
            using (App app = new App())
            {
                // IO_configuration returns the RTS/CTS byte and then the I/O byte as hex pairs.
                // Checking flow control turns 10 into 00 and leaves 9D unchanged.
                Ui.Call(app.Form, "Init_RTS_CTS_Config", (byte)0x10);
                Ui.Call(app.Form, "Init_IO_Config", (byte)0x9D);
                Assert.True(app.C<RadioButton>("radBtnInContact1").Checked && app.C<RadioButton>("radBtnOut2").Checked
                    && app.C<RadioButton>("radBtnInContact3").Checked && app.C<RadioButton>("radBtnInPower4").Checked);
                Assert.Equal("109D", Ui.Call(app.Form, "IO_configuration"));
                app.C<RadioButton>("radBtnFlowControl").Checked = true;
                Assert.Equal("009D", Ui.Call(app.Form, "IO_configuration"));
                // Reading the same byte again lists each output once.
                Ui.Call(app.Form, "Init_IO_Config", (byte)0x9D);
                // Only RTS and Output 2 appear, because 9D makes channel 2 the only output.
                Assert.Equal(new object[] { "RTS", "Output 2" }, app.C<ComboBox>("cboPulseChannelConfig").Items.Cast<object>());

                // IR: bit 0 enabled, bit 1 output, high nibble the protocol code; code 2 is not used.
                Ui.Call(app.Form, "Init_IR_configuration", (byte)0x73);
                Assert.Equal("Samsung", app.C<ComboBox>("cboIRProtocol").Text);
                // Encoding the controls back gives 73 again.
                Assert.Equal("73", Ui.Call(app.Form, "IR_configuration"));
                Ui.Call(app.Form, "Init_IR_configuration", (byte)0x10);
                Assert.True(app.C<RadioButton>("radBtnIRInput").Checked && !app.C<CheckBox>("chkBoxIREnabled").Checked);
                Assert.Equal("10", Ui.Call(app.Form, "IR_configuration"));
                // Because code 2 is skipped, index 2 maps to code 3. With input and disabled kept
                // from 0x10, the byte becomes 30.
                app.C<ComboBox>("cboIRProtocol").SelectedIndex = 2;
                Assert.Equal("30", Ui.Call(app.Form, "IR_configuration"));
            }
        }

        [Fact]
        public void LearnedWordsAreAdjustedAndNeedTheirEnd()
        {
            using (App app = new App())
            {
                // The first two words are adjusted: 0100 plus 100 is 0164 and 0200 minus 10 is
                // 01F6. 0050 and 0000 stay as they are, and the lines are labelled in pairs (1)
                // and (2).
                app.C<ComboBox>("HighAdd").Text = "100";
                app.C<ComboBox>("LowMinus").Text = "10";
                Ui.Call(app.Form, "Display_IR_Learn", "0100020000500000" + "0D0A");
                Assert.Equal("016401F600500000", app.C<string>("IRString"));
                Assert.Equal(new[] { "(1) 0164", "(1) 01F6", "(2) 0050", "(2) 0000" }, app.C<RichTextBox>("rtbIRCommand").Lines.Where(l => l != "").ToArray());
                // Without the trailing 0D0A the reply is ignored and IRString keeps its previous
                // value.
                Ui.Call(app.Form, "Display_IR_Learn", "01000200");
                Assert.Equal("016401F600500000", app.C<string>("IRString"));
            }
        }

        [Fact]
        public void RecalledSlotKeepsNameAndDataAndRefusesBadLengths()
        {
            using (App app = new App())
            {
                // names and codes are the form's live arrays.
                string[] names = Ui.Get<string[]>(app.Form, "IRNameArray");
                string[] codes = Ui.Get<string[]>(app.Form, "IRStringArray");
                app.C<ComboBox>("cboIRRecall").SelectedIndex = 3;
                // The first 16 hex digits are an 8-byte name: 5456 shows as TV, and the padding
                // NULs are trimmed here. The rest is the code, whose leading 04 counts the four
                // bytes shown as 0100 and 0200.
                Ui.Call(app.Form, "Display_IR_Data", "5456000000000000" + "0401000200", 3);
                Assert.Equal("5456000000000000", names[3]);
                Assert.Equal("0401000200", codes[3]);
                Assert.Equal("TV", app.C<TextBox>("txtAltName").Text.TrimEnd('\0'));
                Assert.Equal(new[] { "(1) 0100", "(1) 0200" }, app.C<RichTextBox>("rtbIRCommand").Lines.Where(l => l != "").ToArray());

                // FF claims more bytes than follow, so the code slot and the name box are cleared.
                Ui.Call(app.Form, "Display_IR_Data", "4142000000000000" + "FF0100", 3);
                Assert.Equal("", codes[3]);
                Assert.Equal("", app.C<TextBox>("txtAltName").Text);
                // Slot 5 is stored even though slot 3 is selected, and the command box stays
                // empty.
                Ui.Call(app.Form, "Display_IR_Data", "0000000000000000" + "0401000200", 5);
                Assert.Equal("0401000200", codes[5]);
                Assert.Equal("", app.C<RichTextBox>("rtbIRCommand").Text);
                // A name that is not valid hex keeps the code from being stored.
                Ui.Call(app.Form, "Display_IR_Data", "ZZ00000000000000" + "0401000200", 6);
                Assert.Equal("", codes[6]);
            }
        }

        [Fact]
        public void ResendFlagsArePackedPerString()
        {
            using (App app = new App())
            {
                // RepeatState packs one resend flag per function index. Index 1 is the 2 in the
                // first byte and index 9 is the 128 in the second, as unchecking 9 at the end
                // shows.
                ComboBox function = app.C<ComboBox>("cboFunctionConfig");
                CheckBox resend = app.C<CheckBox>("chkBoxResend");
                function.SelectedIndex = 9;
                resend.Checked = true;
                function.SelectedIndex = 1;
                resend.Checked = true;
                function.SelectedIndex = 2;
                Assert.Equal(new byte[] { 2, 128 }, Ui.Get<byte[]>(app.Form, "RepeatState"));
                // Going back to index 9 restores its checkbox from RepeatState.
                function.SelectedIndex = 9;
                Assert.True(resend.Checked);
                resend.Checked = false;
                function.SelectedIndex = 0;
                Assert.Equal(new byte[] { 2, 0 }, Ui.Get<byte[]>(app.Form, "RepeatState"));
            }
        }

        [Fact]
        public void UptimeCountsSecondsIntoHoursAndDays()
        {
            using (App app = new App())
            {
                // Both flags are set so that the tick counts uptime as if connected.
                Ui.Set(app.Form, "SerialConnect", true);
                Ui.Set(app.Form, "ConnectedOkFlag", true);
                Ui.Set(app.Form, "Minute", 59);
                Ui.Set(app.Form, "Second", 59);
                // From 0:59:59 one tick carries into the hour. From 23:59:59 it carries into a
                // day, shown as 1day:00:00:00.
                Ui.Call(app.Form, "timer_Tick", app.Form, System.EventArgs.Empty);
                Assert.Equal("Connected 1:00:00", app.C<ToolStripStatusLabel>("statusStripConnection").Text);
                Ui.Set(app.Form, "Hour", 23);
                Ui.Set(app.Form, "Minute", 59);
                Ui.Set(app.Form, "Second", 59);
                Ui.Call(app.Form, "timer_Tick", app.Form, System.EventArgs.Empty);
                Assert.Equal("Connected 1day:00:00:00", app.C<ToolStripStatusLabel>("statusStripConnection").Text);
                // SerialConnect is cleared again before the form is disposed.
                Ui.Set(app.Form, "SerialConnect", false);
            }
        }
    }
}
