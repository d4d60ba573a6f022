/*
 * Runs the full App against a Unit process and checks the refusals and firmware branches. These
 * cover bad stop bits, firmware below 2, a unit that stops answering, older-firmware writes, learn
 * failures and run mode. Each test connects with app.Connect, then clicks controls or opens tabs.
 * It waits on the status text or dialogs, then checks unit.Log for what was or was not sent.
 */
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HR_4P_Programmer.Tests
{
    /// <summary>
    /// The error paths and firmware branches of the jobs that talk to the unit.
    /// </summary>
    public class UnitRuleTests
    {
        [Fact]
        public void StopBitsOnePointFiveCannotOpenThePort()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                // 1.5 stop bits fail when the port opens, so a dialog appears and no "> " line
                // reaches the unit log.
                app.C<ComboBox>("cboStopBits").SelectedItem = "1.5";
                app.Connect(unit, false);
                Assert.StartsWith("Open COM Port", app.Dialogs.All);
                Assert.Equal("Disconnected", app.C<ToolStripStatusLabel>("statusStripConnection").Text);
                Assert.DoesNotContain("> ", unit.Log);
            }
        }

        [Fact]
        public void FirmwareBelowTwoIsRefused()
        {
            // Also where the decimal separator is a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, yet 1.9 must still be refused and
            // printed with a point. The old culture is restored in finally so later tests on this
            // thread are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Unit unit = new Unit("1.9"))
                using (App app = new App())
                {
                    app.Connect(unit, false);
                    Assert.True(Ui.WaitUntil(() => app.Dialogs.Seen.Count > 0), unit.Log);
                    Assert.Contains("Firmware Incompatibility Error | Your GALVARO-4P firmware version 1.9 is not compatible", app.Dialogs.All);
                    Assert.Equal("Disconnected", app.C<ToolStripStatusLabel>("statusStripConnection").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AUnitThatStopsAnsweringIsDroppedAfterAboutFiveSeconds()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                // SIGSTOP freezes the unit process so it stops answering mid-session.
                Process.Start("kill", "-STOP " + unit.Id).WaitForExit();
                try
                {
                    app.Click("btnDownload");
                    ToolStripStatusLabel connection = app.C<ToolStripStatusLabel>("statusStripConnection");
                    // No drop within 3.5 s but a drop within a further 4 s brackets the timeout at
                    // about five seconds.
                    Assert.False(Ui.WaitUntil(() => connection.Text == "Disconnected", 3500));
                    Assert.True(Ui.WaitUntil(() => connection.Text == "Disconnected", 4000));
                    Assert.Equal(Color.Red, connection.BackColor);
                }
                finally
                {
                    // SIGCONT runs in finally so the unit process resumes before it is disposed.
                    Process.Start("kill", "-CONT " + unit.Id).WaitForExit();
                }
            }
        }

        [Fact]
        public void OlderFirmwareWritesTheWholeIOBlockForOneLine()
        {
            using (Unit unit = new Unit("2.1"))
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("I/O Control", "I/O Downloading Completed");
                // On firmware 2.1 a single radio change writes 2 bytes at 0x0003 and never sends
                // CL.
                app.C<RadioButton>("radBtnOut1").PerformClick();
                Assert.True(app.WaitStatus("I/O Uploading Completed", 8000), app.Status + "\n" + unit.Log);
                Assert.Contains("WE: 2 bytes at 0x0003: 10 F7", unit.Log);
                Assert.DoesNotContain("> CL", unit.Log);
            }
        }

        [Fact]
        public void LearnReportsTimeOutAndInvalidCode()
        {
            using (Unit unit = new Unit())
            using (App app = new App())
            {
                app.Connect(unit);
                app.OpenTab("IR", "IR Downloading Completed");
                // The first learn gets no code and times out within 5 s. The unit's reply to the
                // second is refused as Invalid Code and turns the strip red.
                app.Click("btnIRLearnSend");
                Assert.True(app.WaitStatus("Timed Out", 5000), app.Status + "\n" + unit.Log);
                app.Click("btnIRLearnSend");
                Assert.True(app.WaitStatus("Press Button on IR Remote Control"));
                unit.Say("ir 01 remote");
                Assert.True(app.WaitStatus("Invalid Code"), app.Status + "\n" + unit.Log);
                Assert.Equal(Color.Red, app.C<StatusStrip>("statusStrip").BackColor);
            }
        }

        [Fact]
        public void RunModeRefusesWrites()
        {
            using (Unit unit = new Unit("2.3", "run"))
            using (App app = new App())
            {
                app.Connect(unit);
                app.Tab("Configuration");
                app.C<TextBox>("txtBoxCmdConfig").Text = "AB";
                app.Click("btnSerialConfigAdd");
                app.Click("btnSingleUpload");
                Assert.True(app.WaitStatus("Run Mode Detected. Put the switch in the CFG position"), app.Status + "\n" + unit.Log);
                app.Tab("I/O Control");
                // Opening the tab starts a download, so the test waits until the app is idle
                // before programming.
                Assert.True(Ui.WaitUntil(() => app.Idle));
                app.Click("btnIOProgram");
                Assert.True(app.WaitStatus("Run Mode Detected. Put the switch in the CFG position."), app.Status + "\n" + unit.Log);
                // No write appears in the log in either upper or lower case.
                Assert.DoesNotContain("WE:", unit.Log);
                Assert.DoesNotContain("we:", unit.Log);
            }
        }
    }
}
