/*
 * Each job of the program runs as one xUnit fact: the test drives the main window through an App
 * object, usually with a Unit object on the other end of the link. It asserts on control state,
 * status text, and the lines the unit writes to its log. A Unit is always opened before its App in
 * the same or an outer using block, so it is disposed after the App. Most jobs call Connect first
 * and then OpenTab or Tab, since the tab reads set the state the later steps check. The private
 * helpers bundle steps that several jobs repeat; Learn must run before Store, because Store writes
 * the code that Learn puts in the command box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HR_4P_Programmer.Tests
{
    /// <summary>
    /// One short test for each job of shared/JOBS.md, through the real main window and the unit
    /// stand-in.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Job01_StartShowsTabsMenusAndTickingStatusBar()
        {
            using (App app = new App())
            {
                Assert.Equal(new[] { "Communications", "Configuration", "I/O Control", "IR" },
                    app.C<TabControl>("tabCtrlCYVEDOR").TabPages.Cast<TabPage>().Select(t => t.Text));
                // WinForms marks access keys with an ampersand, so text such as "&File" is
                // stripped to "File" before the comparison.
                Assert.Equal(new[] { "File", "Tools", "Help" },
                    app.C<MenuStrip>("menuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
                ToolStripStatusLabel clock = app.C<ToolStripStatusLabel>("statusStripDateTime");
                // The first wait only needs some text to appear. The second gives 2500 ms, which
                // leaves room for one full one-second tick plus slack, and passes only if the text
                // changes again.
                Assert.True(Ui.WaitUntil(() => clock.Text != ""), "the clock does not tick");
                string first = clock.Text;
                Assert.True(Ui.WaitUntil(() => clock.Text != first, 2500), "the clock does not tick each second");
                Assert.Equal(2, app.C<int>("Second"));
            }
        }

        /// <summary>
        /// The first App is disposed before the config file is read, so the file shows what was
        /// written by the time the window closed. The second App then proves the saved port is
        /// selected again at start.
        /// </summary>
        [Fact]
        public void Job02_PickedPortIsSavedAndSelectedAtTheNextStart()
        {
            using (Unit unit = new Unit())
            {
                using (App app = new App())
                {
                    ComboBox port = app.C<ComboBox>("cboPort");
                    // FindStringExact returns -1 when the port is not listed, which clears the
                    // selection; the asserts below then fail instead of passing on a stale port.
                    port.SelectedIndex = port.FindStringExact(Unit.Link);
                }
                // Trim lets a trailing newline or spaces in the CFG file still compare equal to
                // the bare port name.
                Assert.Equal(Unit.Link, File.ReadAllText(Path.Combine(Ui.Home, "HR-4P Programmer.CFG")).Trim());
                using (App app = new App())
                    Assert.Equal(Unit.Link, app.C<ComboBox>("cboPort").Text);
            }
        }

        [Fact]
        public void Job03_ConnectShowsTheUnitAndDisconnectClosesThePort()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                Assert.Equal("2.3", app.C<TextBox>("txtBoxFirmware").Text);
                Assert.Equal("01", app.C<TextBox>("txtUnitAddress").Text);
                Assert.True(app.C<RadioButton>("radBtnOut3").Checked && app.C<RadioButton>("radBtnInContact1").Checked);
                Assert.Equal("Disconnect", app.C<Button>("btnConnection").Text);
                ToolStripStatusLabel connection = app.C<ToolStripStatusLabel>("statusStripConnection");
                // The wait allows 2500 ms for the connection time to reach exactly one second
                // after Connect returns.
                Assert.True(Ui.WaitUntil(() => connection.Text == "Connected 0:00:01", 2500), connection.Text);

                // Disconnect while a reception waits for more data: it reads nothing more.
                Global_Var.RxDataDelay = true;
                // BeginInvoke returns without waiting for the click, so the handler call on the
                // next line can start before the disconnect has run.
                app.Form.BeginInvoke((Action)(() => app.Click("btnDisconnect")));
                app.C<COMPort>("com").comPort_DataReceived(null, null);
                // The status is checked as soon as the handler returns, with no wait. It must
                // already read Disconnected, so the queued click has run by the time the delayed
                // reception gives up.
                Assert.Equal("Disconnected", connection.Text);
                Assert.Equal("Connect", app.C<Button>("btnConnection").Text);
            }
        }
    
        /// <summary>
        /// Splits on '\n' only and counts lines equal to the whole text. A line with extra
        /// characters, such as "&gt; RDIO ok", is not counted. For example, "&gt; RDIO\nok\n&gt;
        /// RDIO" gives 2.
        /// </summary>
        static int Count(string log, string text)
        {
            return log.Split('\n').Count(l => l == text);
        }

        /// <summary>
        /// Samples the pixel at (8,8) of the picture box image as an ARGB int. The cast throws if
        /// the image is not a Bitmap, and GetPixel throws if the image is smaller than 9 by 9.
        /// </summary>
        static int Led(App app, string picture)
        {
            return ((Bitmap)app.C<PictureBox>(picture).Image).GetPixel(8, 8).ToArgb();
        }

        /// <summary>
        /// These reference colours come from pixel (0,0) of each LED resource, while Led reads
        /// (8,8). An equality check therefore holds only where a resource has the same colour at
        /// both points.
        /// </summary>
        static readonly int LedOn = Properties.Resources.LED_ON.GetPixel(0, 0).ToArgb();
        static readonly int LedOn1 = Properties.Resources.LED_ON1.GetPixel(0, 0).ToArgb();
        static readonly int LedOff = Properties.Resources.LED_OFF.GetPixel(0, 0).ToArgb();

        /// <summary>
        /// The items are sorted, so the assertions do not depend on the order in which the app
        /// fills the combo box.
        /// </summary>
        static string[] Items(App app, string combo)
        {
            return app.C<ComboBox>(combo).Items.Cast<object>().Select(i => i.ToString()).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// String 0 is selected first, so the entry always lands in the first string whatever was
        /// selected before. Job16 shows it as " Serial - AB".
        /// </summary>
        static void AddSerial(App app, string text)
        {
            app.C<ComboBox>("cboStringConfig").SelectedIndex = 0;
            app.C<TextBox>("txtBoxCmdConfig").Text = text;
            app.Click("btnSerialConfigAdd");
        }

        static void Learn(App app, Unit unit)
        {
            // The IR tab is opened and its read is awaited before Learn is clicked, so the learn
            // request does not overlap that read.
            app.OpenTab("IR", "IR Downloading Completed");
            app.Click("btnIRLearnSend");
            // The unit speaks only after the prompt is shown, so its ir line arrives while the app
            // is waiting for a code.
            Assert.True(app.WaitStatus("Press Button on IR Remote Control"), app.Status);
            unit.Say("ir 0100 0200 0300 0400");
            // "(2) 0400" is the last of the four values the unit sends, so once it shows, the
            // whole reply has been listed.
            Assert.True(Ui.WaitUntil(() => app.C<RichTextBox>("rtbIRCommand").Text.Contains("(2) 0400")), unit.Log);
        }

        /// <summary>
        /// The slot is a combo box index. In Job14, index 2 produces the write at 0x0B22.
        /// </summary>
        static void Store(App app, int slot, string name)
        {
            app.C<ComboBox>("cboIRStore").SelectedIndex = slot;
            app.C<TextBox>("txtAltName").Text = name;
            app.Click("btnIRStore");
            Assert.True(app.WaitStatus("IR Upload Completed."), app.Status);
        }

        [Fact]
        public void Job04_IOTabRefreshAndDownloadReadTheIOConfiguration()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                app.Menu("mnuItemRefresh");
                // Three RDIO lines are expected after the refresh and four after Download, so the
                // Download button adds exactly one more I/O read. App.Idle is also required, so
                // the asserts below see the finished read.
                Assert.True(Ui.WaitUntil(() => Count(unit.Log, "> RDIO") == 3 && app.Idle));
                app.Click("btnIODownload");
                Assert.True(Ui.WaitUntil(() => Count(unit.Log, "> RDIO") == 4 && app.Idle));
                Assert.Equal("01", app.C<TextBox>("txtUnitAddress").Text);
                Assert.Equal("2.3", app.C<TextBox>("txtBoxFirmware").Text);
                Assert.True(app.C<RadioButton>("radBtnRtsOutCtsIn").Checked);
                Assert.True(app.C<RadioButton>("radBtnInContact2").Checked && app.C<RadioButton>("radBtnOut4").Checked);
                // Items sorts both lists, so they are compared alphabetically rather than in
                // display order.
                Assert.Equal(new[] { "Output 3", "Output 4", "RTS" }, Items(app, "cboPulseChannelConfig"));
                Assert.Equal(new[] { "Output 3 Off", "Output 3 On", "Output 4 Off", "Output 4 On", "RTS Off", "RTS On" }, Items(app, "cboOutputChannelConfig"));
            }
        }

        [Fact]
        public void Job05_OutputButtonsSwitchTheUnitsOutputs()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                app.Click("btnOutput3");
                Assert.True(unit.WaitFor("output 3 ON"), unit.Log);
                // After the first click the LED matches LED_ON1, and after the second it matches
                // LED_ON again. Each unit log line is awaited first, so the picture is checked
                // after the unit has switched.
                Assert.Equal(LedOn1, Led(app, "picBoxOutput3"));
                app.Click("btnOutput3");
                Assert.True(unit.WaitFor("output 3 OFF"), unit.Log);
                Assert.Equal(LedOn, Led(app, "picBoxOutput3"));
            }
        }

        [Fact]
        public void Job06_InputStatusShowsTheUnitsInputLines()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                unit.Say("input 1 1");
                // The unit's own confirmation is awaited before the button is clicked, so the
                // status read sees input 1 already high.
                Assert.True(unit.WaitFor("input 1 high"));
                app.Click("btnInputStatus");
                // Input 1 is raised and matches LedOn1. Input 2 shows LedOn and input 3 shows
                // LedOff, so the three lines map to different pictures.
                Assert.True(Ui.WaitUntil(() => Led(app, "picBoxInput1") == LedOn1 && app.Idle), unit.Log);
                Assert.Equal(LedOn, Led(app, "picBoxInput2"));
                Assert.Equal(LedOff, Led(app, "picBoxInput3"));
            }
        }

        [Fact]
        public void Job07_LineRadioButtonSetsOneLineAndReadsBack()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                // PerformClick goes through the same click path as a user. The unit must then log
                // the line mode change and one more RDIO read, so a single line is written and
                // then the I/O block is read back.
                app.C<RadioButton>("radBtnInPower2").PerformClick();
                Assert.True(unit.WaitFor("line 2 mode 2"), unit.Log);
                Assert.True(Ui.WaitUntil(() => Count(unit.Log, "> RDIO") == 3 && app.Idle), unit.Log);
                Assert.Equal("I/O Downloading Completed", app.Status);
                Assert.True(app.C<RadioButton>("radBtnInPower2").Checked);
            }
        }

        [Fact]
        public void Job08_IOUploadWritesAddressFlowControlAndLines()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                // The address, flow control and line mode are changed in the controls before
                // Program, so the upload has to take all three from the form.
                app.C<TextBox>("txtUnitAddress").Text = "05";
                app.C<RadioButton>("radBtnFlowControl").Checked = true;
                app.C<RadioButton>("radBtnInPower1").Checked = true;
                app.Click("btnIOProgram");
                Assert.True(app.WaitStatus("I/O Uploading Completed", 8000), app.Status + "\n" + unit.Log);
                // The three bytes written at 0x0002 start with 05, the address typed above.
                Assert.Contains("WE: 3 bytes at 0x0002: 05 00 F6", unit.Log);
                // The reset comes after the last I/O read, so the readback happens before the unit
                // restarts.
                Assert.True(unit.Log.IndexOf("> RST") > unit.Log.LastIndexOf("> RDIO"));
                // The address still reads 05 after the readback, so the value survived the round
                // trip through the unit.
                Assert.Equal("05", app.C<TextBox>("txtUnitAddress").Text);
            }
        }

        [Fact]
        public void Job09_RtsIsSetAndReadAfterTheFirmwareCheckAndCtsIsRead()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                // Opening the tab must query RTS only after the RDIO read in the log.
                Assert.True(unit.Log.IndexOf("> RTS?") > unit.Log.IndexOf("> RDIO"));
                app.Click("btnRTS");
                Assert.True(unit.WaitFor("RTS ON") && Ui.WaitUntil(() => app.Idle), unit.Log);
                Assert.Equal(LedOn, Led(app, "picBoxRTS"));
                // CTS is raised on the unit side and confirmed in its log before btnCTS is
                // clicked, so the read sees it high.
                unit.Say("cts 1");
                Assert.True(unit.WaitFor("CTS high"));
                app.Click("btnCTS");
                Assert.True(Ui.WaitUntil(() => Led(app, "picBoxCTS") == LedOn1 && app.Idle), unit.Log);
            }
        }

        [Fact]
        public void Job10_IRTabReadsTheIRConfiguration()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                // The enabled box is still unchecked after Connect and becomes checked only when
                // the IR tab opens, so the IR block is read on opening the tab, not on connecting.
                Assert.False(app.C<CheckBox>("chkBoxIREnabled").Checked);
                app.OpenTab("IR", "IR Downloading Completed");
                Assert.True(app.C<CheckBox>("chkBoxIREnabled").Checked);
                Assert.True(app.C<RadioButton>("radBtnIRInput").Checked);
                Assert.Equal("Learn", app.C<Button>("btnIRLearnSend").Text);
                Assert.True(app.C<Button>("btnIRLearnSend").Enabled);
            }
        }

        [Fact]
        public void Job11_IROutputButtonWritesTheIRByteAndReadsItBack()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("IR", "IR Downloading Completed");
                // Protocol index 4 is chosen before the output button is clicked. The one byte
                // written at 0x0005 is 53, and after the readback the combo box shows "Sony" and
                // the button reads "Send".
                app.C<ComboBox>("cboIRProtocol").SelectedIndex = 4;
                app.C<RadioButton>("radBtnIROutput").PerformClick();
                Assert.True(app.WaitStatus("IR Uploading Completed", 8000), app.Status + "\n" + unit.Log);
                Assert.Contains("WE: 1 bytes at 0x0005: 53", unit.Log);
                Assert.Equal("Send", app.C<Button>("btnIRLearnSend").Text);
                Assert.Equal("Sony", app.C<ComboBox>("cboIRProtocol").Text);
            }
        }

        [Fact]
        public void Job12_LearnListsTheLearnedPairs()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                // Both boxes are emptied before learning, so the listing below shows the four
                // values as the unit sent them, grouped as (1) and (2).
                app.C<ComboBox>("HighAdd").Text = "";
                app.C<ComboBox>("LowMinus").Text = "";
                Learn(app, unit);
                Assert.Equal(new[] { "(1) 0100", "(1) 0200", "(2) 0300", "(2) 0400" },
                    app.C<RichTextBox>("rtbIRCommand").Lines.Where(l => l != "").ToArray());
            }
        }

        [Fact]
        public void Job13_SendSendsATestCodeOrAStoredSlot()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("IR", "IR Downloading Completed");
                app.C<RadioButton>("radBtnIROutput").PerformClick();
                Assert.True(app.WaitStatus("IR Uploading Completed", 8000), app.Status);
                // Index 32 takes the address and command from the test boxes. Hex 1F and 0A reach
                // the unit as decimal 31 and 10.
                app.C<ComboBox>("cboIRRecall").SelectedIndex = 32;
                app.C<TextBox>("txtBoxTestIRAddress").Text = "1F";
                app.C<TextBox>("txtBoxTestIRCommand").Text = "0A";
                app.Click("btnIRLearnSend");
                Assert.True(unit.WaitFor("IR sent: protocol 0 address 31 command 10"), unit.Log);
                app.C<ComboBox>("cboIRRecall").SelectedIndex = 33;
                app.Click("btnIRLearnSend");
                // Index 33 is out of range. The refusal is asserted at once with no wait, so it is
                // set on the click without any exchange with the unit.
                Assert.Equal("Select an IR Memory Location from 1 to 32", app.Status);
                app.C<ComboBox>("cboIRRecall").SelectedIndex = 4;
                app.Click("btnIRLearnSend");
                // Index 4 shows up as 5 in the IRS command, matching the one-based locations 1 to
                // 32 named in the refusal.
                Assert.True(unit.WaitFor("> IRS9,5,0"), unit.Log);
            }
        }

        [Fact]
        public void Job14_StoreWritesTheCodeAndNameToTheSlot()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                Learn(app, unit);
                Store(app, 2, "TV");
                // The 18 bytes carry "TV" as ASCII 54 56, zero padding, and then the learned
                // values 0100 to 0400 as 01 00 02 00 03 00 04 00.
                Assert.Contains("IRW: 18 bytes at 0x0B22: 10 54 56 00 00 00 00 00 00 08 01 00 02 00 03 00 04 00", unit.Log);
            }
        }

        [Fact]
        public void Job15_RecallShowsASlotsNameAndPairs()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                Learn(app, unit);
                Store(app, 2, "TV");
                // The command box is cleared before the recall, so the pairs asserted afterwards
                // can only come from the unit.
                app.Click("btnIRClear");
                app.C<ComboBox>("cboIRRecall").SelectedIndex = 2;
                app.Click("btnIRRecall");
                Assert.True(app.WaitStatus("Recall Completed"), app.Status + "\n" + unit.Log);
                // TrimEnd('\0') removes the zero padding stored after the name, as seen in the
                // bytes Job14 writes.
                Assert.Equal("TV", app.C<TextBox>("txtAltName").Text.TrimEnd('\0'));
                Assert.Equal(new[] { "(1) 0100", "(1) 0200", "(2) 0300", "(2) 0400" },
                    app.C<RichTextBox>("rtbIRCommand").Lines.Where(l => l != "").ToArray());
            }
        }

        [Fact]
        public void Job16_EntriesAreAddedAndKeptPerString()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.Tab("Configuration");
                AddSerial(app, "AB");
                app.C<ComboBox>("cboStringConfig").SelectedIndex = 1;
                app.C<ComboBox>("cboIRProtocolConfig").SelectedIndex = 0;
                app.C<TextBox>("txtBoxIRAddressConfig").Text = "1F";
                app.Click("btnIRConfigAdd");
                app.C<ComboBox>("cboStringConfig").SelectedIndex = 2;
                app.C<NumericUpDown>("DelayTimeSS").Value = 5;
                app.Click("btnDelayConfigAdd");
                app.C<ComboBox>("cboStringConfig").SelectedIndex = 3;
                app.C<ComboBox>("cboOutputChannelConfig").SelectedItem = "Output 3 On";
                app.Click("btnOutputConfigAdd");
                app.C<ComboBox>("cboStringConfig").SelectedIndex = 4;
                app.C<ComboBox>("cboPulseChannelConfig").SelectedItem = "Output 4";
                app.C<NumericUpDown>("numPulse").Value = 2;
                app.Click("btnPulseConfigAdd");
                // Each entry is added while its own string index is selected, yet the box shows
                // all five in order. DelayTimeSS 5 appears as 00:05:00, and pulse value 2 appears
                // in "Output 4,2,1,1".
                const string entries = " Serial - AB IR - 0,1F,00 Delay - 00:05:00 Output - Output 3 On Pulse - Output 4,2,1,1";
                Assert.Equal(entries, app.C<RichTextBox>("rtbConfig").Text);
                app.C<CheckBox>("chkBoxResend").Checked = true;

                // Switching the function to 1 shows an empty list and an unchecked resend box.
                // Switching back to 0 restores both, so entries and the resend flag are kept per
                // function selection.
                app.C<ComboBox>("cboFunctionConfig").SelectedIndex = 1;
                Assert.Equal("", app.C<RichTextBox>("rtbConfig").Text);
                Assert.False(app.C<CheckBox>("chkBoxResend").Checked);
                app.C<ComboBox>("cboFunctionConfig").SelectedIndex = 0;
                Assert.Equal(entries, app.C<RichTextBox>("rtbConfig").Text);
                Assert.True(app.C<CheckBox>("chkBoxResend").Checked);
                // Clear empties the list shown for the current selection.
                app.Click("btnSerialConfigClear");
                Assert.Equal("", app.C<RichTextBox>("rtbConfig").Text);
            }
        }

        [Fact]
        public void Job17_UploadAllAndDownloadAllCarryStringsIRSlotsAndSerialSettings()
        {
            // The second App connects to the same Unit, so the download reads back what the first
            // App uploaded.
            using (Unit unit = new Unit())
            {
                using (App app = new App())
                {
                    app.Connect(unit);
                    app.Tab("Configuration");
                    AddSerial(app, "AB");
                    app.C<ComboBox>("cboFunctionConfig").SelectedIndex = 2;
                    app.C<ComboBox>("cboStringConfig").SelectedIndex = 2;
                    app.C<NumericUpDown>("DelayTimeSS").Value = 5;
                    app.Click("btnDelayConfigAdd");
                    app.C<ComboBox>("cboBaudConfig").SelectedIndex = 5;
                    app.Click("btnUpload");
                    Assert.True(app.WaitStatus("Uploading Serial Settings Completed", 60000), app.Status + "\n" + unit.Log);
                    // The five bytes written at 0x000B end with 41 42, which is "AB" in ASCII.
                    Assert.Contains("we: 5 bytes at 0x000B: 04 01 02 41 42", unit.Log);
                    Assert.Contains("we: 6 bytes at 0x01FF: 05 03 03 00 05 00", unit.Log);
                    // The Upload-all button writes exactly 32 IRW lines, and the Download-all
                    // button later reads 32 IRR lines, one for each slot up to the "Location 32"
                    // that Job20 lists.
                    Assert.Equal(32, unit.Log.Split('\n').Count(l => l.StartsWith("IRW: ")));
                    Assert.Contains("WE: 4 bytes at 0x0006: 05 01 00 00", unit.Log);
                }
                using (App app = new App())
                {
                    app.Connect(unit);
                    app.Click("btnDownload");
                    Assert.True(app.WaitStatus("Downloading Serial Settings Completed", 60000), app.Status + "\n" + unit.Log);
                    Assert.Equal(32, unit.Log.Split('\n').Count(l => l.StartsWith("IRR: ")));
                    // Only the serial entry shows here, because the delay went to another string;
                    // that string is checked through StartupString instead.
                    Assert.Equal(" Serial - AB", app.C<RichTextBox>("rtbConfig").Text);
                    Assert.Equal(" Delay - 00:05:00", Ui.Get<string[]>(app.Form, "StartupString")[2]);
                    Assert.Equal(5, app.C<ComboBox>("cboBaudConfig").SelectedIndex);
                }
            }
        }

        [Fact]
        public void Job18_SingleStringUploadAndDownload()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.Tab("Configuration");
                app.C<ComboBox>("cboFunctionConfig").SelectedIndex = 1;
                AddSerial(app, "XY");
                app.C<ComboBox>("cboStringConfig").SelectedIndex = 1;
                // With no protocol selected (index -1), the IR entry is added as "IR - 0,00,00".
                app.C<ComboBox>("cboIRProtocolConfig").SelectedIndex = -1;
                app.Click("btnIRConfigAdd");
                app.Click("btnSingleUpload");
                // The single string is written as one 10-byte block containing 58 59, which is
                // "XY" in ASCII.
                Assert.True(unit.WaitFor("we: 10 bytes at 0x0105: 09 01 02 58 59 02 03 00 00 00") && Ui.WaitUntil(() => app.Idle), unit.Log);
                // The list is cleared before the single download, so its text can only come back
                // from the unit.
                app.Click("btnSerialConfigClear");
                app.Click("btnSingleDownload");
                Assert.True(app.WaitStatus("Downloading Completed."), app.Status + "\n" + unit.Log);
                Assert.Equal(" Serial - XY IR - 0,00,00", app.C<RichTextBox>("rtbConfig").Text);
                // The single download issues exactly one "> re" read.
                Assert.Equal(1, Count(unit.Log, "> re"));
            }
        }

        [Fact]
        public void Job19_SerialSettingsUploadAndDownload()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.Tab("Configuration");
                app.C<CheckBox>("chkBoxResend").Checked = true;
                app.C<ComboBox>("cboFunctionConfig").SelectedIndex = 1;
                app.C<ComboBox>("cboBaudConfig").SelectedIndex = 5;
                app.C<ComboBox>("cboParityConfig").SelectedIndex = 1;
                app.C<ComboBox>("cboModeConfig").SelectedIndex = 1;
                app.C<NumericUpDown>("numCharDelay").Value = 3;
                app.Click("btnSerialUpload");
                Assert.True(app.WaitStatus("Uploading Serial Settings Completed"), app.Status + "\n" + unit.Log);
                Assert.Contains("WE: 4 bytes at 0x0006: 55 03 01 00", unit.Log);

                // Every setting is moved away from the uploaded value before the download, so the
                // asserts pass only if the downloaded values are applied. Baud index 5 comes back
                // as 19200, parity 1 as Odd, and mode 1 as Hex.
                app.C<ComboBox>("cboBaudConfig").SelectedIndex = 0;
                app.C<ComboBox>("cboParityConfig").SelectedIndex = 0;
                app.C<ComboBox>("cboModeConfig").SelectedIndex = 0;
                app.C<NumericUpDown>("numCharDelay").Value = 1;
                app.Click("btnSerialDownload");
                Assert.True(app.WaitStatus("Downloading Serial Settings Completed"), app.Status + "\n" + unit.Log);
                Assert.Equal("19200 Odd Hex 3", app.C<ComboBox>("cboBaudConfig").Text + " " + app.C<ComboBox>("cboParityConfig").Text + " "
                    + app.C<ComboBox>("cboModeConfig").Text + " " + app.C<NumericUpDown>("numCharDelay").Value);
                // The resend box was checked before the upload, and after the download the first
                // RepeatState byte is 1.
                Assert.Equal(1, Ui.Get<byte[]>(app.Form, "RepeatState")[0]);
            }
        }

        [Fact]
        public void Job20_ShowConfigListsStringsAndSlotsAndItsUploadUploadsAll()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.Tab("Configuration");
                AddSerial(app, "AB");
                string shown = null;
                // The handler reads the dialog's only RichTextBox, since Single throws if there is
                // none or more than one, and then presses its Upload button. It runs when
                // btnShowConfig opens the dialog.
                app.Dialogs.Action = f =>
                {
                    shown = Dialogs.Controls(f).OfType<RichTextBox>().Single().Text;
                    return Dialogs.PressButton(f, "Upload");
                };
                app.Click("btnShowConfig");
                Assert.Contains("String 1: Serial - AB", shown);
                Assert.Contains("Location 32 []", shown);
                // Pressing Upload in the dialog starts the same full upload as Job17, including
                // the write of "AB" at 0x000B.
                Assert.True(unit.WaitFor("we: 5 bytes at 0x000B: 04 01 02 41 42"), unit.Log);
                Assert.True(app.WaitStatus("Uploading Serial Settings Completed", 60000), app.Status);
            }
        }

        [Fact]
        public void Job21_NewMenusClearStringsAndOrIRSlots()
        {
            using (App app = new App())
            {
                // The assertions read these arrays, fetched before any menu runs, so they pass
                // only if the menus clear the same arrays in place.
                string[] strings = Ui.Get<string[]>(app.Form, "StartupString");
                string[] names = Ui.Get<string[]>(app.Form, "IRNameArray");
                string[] codes = Ui.Get<string[]>(app.Form, "IRStringArray");
                // Index 3 of all three arrays is filled again before each menu, so each assertion
                // shows only what that one menu cleared.
                Action fill = () => { strings[3] = " Serial - AB"; names[3] = "5456000000000000"; codes[3] = "0401000200"; };
                fill();
                app.Menu("NewConfigToolStripMenuItem");
                // New Config empties the string and leaves the IR name and code alone. New IR
                // empties the name and code and keeps the string. New empties the string and code,
                // and resets the name to sixteen zeros.
                Assert.Equal(new[] { "", "5456000000000000", "0401000200" }, new[] { strings[3], names[3], codes[3] });
                fill();
                app.Menu("NewIRToolStripMenuItem");
                Assert.Equal(new[] { " Serial - AB", "", "" }, new[] { strings[3], names[3], codes[3] });
                fill();
                app.Menu("NewToolStripMenuItem");
                Assert.Equal(new[] { "", "0000000000000000", "" }, new[] { strings[3], names[3], codes[3] });
            }
        }

        [Fact]
        public void Job22_SavedFileOpensBackAndADamagedFileIsRefused()
        {
            // The file is deleted first, so File.Exists after the save shows that this save wrote
            // it.
            string path = Path.Combine(Path.GetTempPath(), "job22.hrt");
            File.Delete(path);
            using (App app = new App())
            {
                app.Tab("Configuration");
                AddSerial(app, "AB");
                app.C<ComboBox>("cboBaudConfig").SelectedIndex = 6;
                app.C<ComboBox>("cboParityConfig").SelectedIndex = 2;
                app.C<NumericUpDown>("numCharDelay").Value = 3;
                Ui.Get<string[]>(app.Form, "IRNameArray")[1] = "5456000000000000";
                Ui.Get<string[]>(app.Form, "IRStringArray")[1] = "080100020003000400";
                // String 5 gets 260 characters, which is past the 250 byte limit. The save reports
                // the error, yet the file still exists and reopens with the other string, IR slot
                // 1, and serial settings.
                Ui.Get<string[]>(app.Form, "StartupString")[5] = " Serial - " + new string('A', 250);
                app.Dialogs.ChooseFile(path);
                app.Menu("SaveToolStripMenuItem");
                Assert.Equal("Error: Configuration string exceeds 250 byte limit", app.Status);
            }
            Assert.True(File.Exists(path));
            using (App app = new App())
            {
                app.Dialogs.ChooseFile(path);
                app.Menu("OpenToolStripMenuItem");
                Assert.Equal(" Serial - AB", Ui.Get<string[]>(app.Form, "StartupString")[0]);
                Assert.Equal(" Serial - AB", app.C<RichTextBox>("rtbConfig").Text);
                // Baud index 6 reads back as 38400, and parity index 2 reads back as Even.
                Assert.Equal("38400 Even 3", app.C<ComboBox>("cboBaudConfig").Text + " " + app.C<ComboBox>("cboParityConfig").Text + " " + app.C<NumericUpDown>("numCharDelay").Value);
                Assert.Equal("5456000000000000", Ui.Get<string[]>(app.Form, "IRNameArray")[1]);
                Assert.Equal("080100020003000400", Ui.Get<string[]>(app.Form, "IRStringArray")[1]);

                // A file with arbitrary text is refused with the "File Error" dialog rather than
                // being loaded.
                File.WriteAllText(path, "Text\n");
                app.Menu("OpenToolStripMenuItem");
                Assert.Contains("File Error | Error Opening File", app.Dialogs.All);
            }
        }

        [Fact]
        public void Job23_FactoryDefaultsAfterConfirmation()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                // The Yes answer is set before the menu, so the confirmation raised by the menu is
                // answered.
                app.Dialogs.Press("Yes");
                app.Menu("mnuItemFactoryDefault");
                Assert.True(app.WaitStatus("Factory Defaults Completed."), app.Status + "\n" + unit.Log);
                // FDFT, the Y confirmation, and the unit's reply must be consecutive lines of the
                // log.
                Assert.Contains("> FDFT\n> Y\nfactory settings restored", unit.Log);
            }
        }

        [Fact]
        public void Job24_ResetFromTheMenuAndFromCancelInTheWaitBox()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.Dialogs.Press("Yes");
                app.Menu("mnuItemReset");
                Assert.True(unit.WaitFor("> RST") && Ui.WaitUntil(() => app.Idle), unit.Log);
                // The app is connected again after the reset.
                Assert.True(app.C<bool>("ConnectedOkFlag"));

                // Cancel is served by the next tick; the timer waits until the input reply is in,
                // so that RST does not land in the middle of a transfer.
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                Timer timer = app.C<Timer>("timer");
                // The timer is stopped before the click so no tick can serve Cancel early.
                // Restarting it later shows the reset comes from the tick, and the second RST has
                // up to 3000 ms to appear.
                timer.Stop();
                app.Click("btnInputStatus");
                frmMessage wait = app.C<frmMessage>("frmMsg");
                Assert.True(Dialogs.PressButton(wait, "Cancel"));
                // The box must be hidden and the app idle before the timer restarts, so the RST is
                // not sent during the input transfer.
                Assert.True(Ui.WaitUntil(() => app.Idle && !wait.Visible), unit.Log);
                timer.Start();
                Assert.True(Ui.WaitUntil(() => Count(unit.Log, "> RST") == 2 && app.Idle && app.C<bool>("ConnectedOkFlag"), 3000), unit.Log);
            }
        }

        [Fact]
        public void Job25_AboutShowsProductVersionAndCopyrightOfTheExecutable()
        {
            FileVersionInfo program = FileVersionInfo.GetVersionInfo(typeof(frmMain).Assembly.Location);
            Assert.Equal("HR-4P Programmer", program.ProductName);
            // These values are read from the program's own assembly file, not from the running
            // executable.
            Assert.Equal("2.3.0.0", program.FileVersion);
            Assert.Contains("Copyright", program.LegalCopyright);
            // Under the test host the executable is the host's, so the dialog is compared with it.
            FileVersionInfo host = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            using (App app = new App())
            {
                string shown = null;
                app.Dialogs.Action = f =>
                {
                    shown = string.Join(" | ", new[] { "lblAboutTitle", "lblAboutVersion", "lblAboutDescription" }.Select(l => Ui.Get<Label>(f, l).Text));
                    // The handler only copies the three labels of the About dialog and presses
                    // nothing.
                    return false;
                };
                app.Menu("aboutToolStripMenuItem");
                Assert.Equal(host.ProductName + " | " + host.FileVersion + " | " + host.LegalCopyright, shown);
            }
        }

        [Fact]
        public void Job26_HelpContentsWithoutExplorerShowsTheHelpFileError()
        {
            using (App app = new App())
            {
                app.Menu("contentsToolStripMenuItem");
                // The error dialog's title and text are matched as one "title | text" entry.
                Assert.Contains("Help File Error | Error", app.Dialogs.All);
            }
        }

        [Fact]
        public void Job27_ExitEndsTheProgram()
        {
            using (App app = new App())
            {
                app.Menu("exitToolStripMenuItem");
                // The test passes only if the main form is no longer visible after Exit.
                Assert.True(Ui.WaitUntil(() => !app.Form.Visible));
            }
        }
    }
}
