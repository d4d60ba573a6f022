using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HR_4P_Programmer.Tests
{
    /// <summary>
    /// Reaches the form's private members and pumps its messages while a test waits.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers instance and static members of any visibility, so private fields such as rdType
        /// or BusyFlag can be found by name.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static Ui()
        {
            // test.runsettings gives the test host a profile of its own (HOME).
            Directory.CreateDirectory(Home);
            Application.EnableVisualStyles();
        }

        public static string Home
        {
            get { return Environment.GetEnvironmentVariable("HOME"); }
        }

        public static T Get<T>(object o, string name)
        {
            // If no field has that name, GetField returns null and the call throws
            // NullReferenceException. The cast throws if T does not match the field's value.
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                // A method name with several overloads makes GetMethod throw
                // AmbiguousMatchException.
                return o.GetType().GetMethod(name, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the invoked method's own exception so a test sees it instead of the
                // reflection wrapper. Its stack trace restarts at this line.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs queued messages, such as timer ticks and invoked calls, through DoEvents roughly
        /// every 5 ms for a fixed time.
        /// </summary>
        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Returns true at once if the condition already holds. Otherwise it pumps and polls about
        /// every 5 ms and returns false once ms have passed, so callers assert on the result.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }
    }

    /// <summary>
    /// The unit stand-in of stubs/ on its own pty pair, at a port name of the tests' own.
    /// </summary>
    sealed class Unit : IDisposable
    {
        /// <summary>
        /// The name matches the ttyACM* pattern that the non-Windows SerialPort.GetPortNames
        /// searches, so it appears in the form's port list.
        /// </summary>
        public const string Link = "/dev/ttyACM7";
        readonly Process process;
        readonly List<string> log = new List<string>();

        public Unit(string firmware = "2.3", string position = "cfg")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string configuration = new DirectoryInfo(dir).Parent.Name;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            string exe = Path.Combine(dir, "stubs", "HR4PUnit", "bin", configuration, "net48", "HR4PUnit.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link " + Link + " --firmware " + firmware + " --switch " + position + " --learn-timeout 2")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Output lines arrive on another thread, so log is locked here and in Log.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            process.BeginOutputReadLine();
            Assert.True(Ui.WaitUntil(() => Log.Contains("stand-in"), 10000), "the unit stand-in did not start");
        }

        public int Id
        {
            get { return process.Id; }
        }

        public string Log
        {
            get { lock (log) return string.Join("\n", log); }
        }

        public void Say(string line)
        {
            process.StandardInput.WriteLine(line);
        }

        public bool WaitFor(string text, int ms = 5000)
        {
            return Ui.WaitUntil(() => Log.Contains(text), ms);
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(5000))
            {
                process.Kill();
                Process.Start("pkill", "-f \"link=" + Link + "\"").WaitForExit();
            }
            Ui.WaitUntil(() => !File.Exists(Link), 2000);
        }
    }

    /// <summary>
    /// The main window as Program.Main builds it, shown and pumped on the test's thread.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly frmMain Form = new frmMain();
        public readonly Dialogs Dialogs = new Dialogs();

        public App()
        {
            // The form is shown modelessly so the test thread keeps control, and the short pump
            // lets load-time handlers run.
            Form.Show();
            Ui.Pump(50);
        }

        public T C<T>(string name)
        {
            return Ui.Get<T>(Form, name);
        }

        public void Click(string button)
        {
            C<Button>(button).PerformClick();
        }

        public void Menu(string item)
        {
            C<ToolStripMenuItem>(item).PerformClick();
        }

        public string Status
        {
            get { return C<ToolStripStatusLabel>("statusStripMessageArea").Text; }
        }

        /// <summary>
        /// Idle means no reply is awaited (rdType is None) and BusyFlag is clear. rdType is
        /// compared through ToString, so its enum type need not be referenced here.
        /// </summary>
        public bool Idle
        {
            get { return Ui.Get<object>(Form, "rdType").ToString() == "None" && !C<bool>("BusyFlag"); }
        }

        public bool WaitStatus(string text, int ms = 5000)
        {
            return Ui.WaitUntil(() => Status == text, ms);
        }

        /// <summary>Picks the unit's port and connects, as a user does.</summary>
        public void Connect(Unit unit, bool waitForRts = true)
        {
            // FindStringExact gives -1 when the link is not listed, and setting that index leaves
            // no port selected.
            ComboBox port = C<ComboBox>("cboPort");
            port.SelectedIndex = port.FindStringExact(Unit.Link);
            Click("btnConnection");
            // The connection counts as finished once the unit has logged "> RTS?" and the form is
            // idle. Pass false for a connection that is not expected to reach that point.
            if (waitForRts)
                Assert.True(unit.WaitFor("> RTS?") && Ui.WaitUntil(() => Idle), "the connection did not complete:\n" + unit.Log);
        }

        public void Tab(string caption)
        {
            TabControl tabs = C<TabControl>("tabCtrlCYVEDOR");
            // First throws InvalidOperationException when no tab has that caption.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == caption);
        }

        /// <summary>Opens a tab that reads from the unit and waits until the read is shown.</summary>
        public void OpenTab(string caption, string status)
        {
            Tab(caption);
            // Selecting the tab starts the read. If the expected status never appears, the
            // assertion message is the status actually shown.
            Assert.True(WaitStatus(status) && Ui.WaitUntil(() => Idle), Status);
        }

        public void Dispose()
        {
            // A reply still being read is handed to the form before it goes.
            Ui.Get<COMPort>(Form, "com").ClosePort();
            Ui.Pump(450);
            C<frmMessage>("frmMsg").Dispose();
            Form.Dispose();
            Dialogs.Dispose();
            // A final short pump lets messages posted during the disposals run.
            Ui.Pump(20);
        }
    }

    /// <summary>
    /// Answers the modal windows that open while a test runs: the named button is pressed (or the
    /// given action runs), and each window's title and texts are kept.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are being pumped,
        /// whether inside a modal window's own loop or during Ui.Pump and WaitUntil. So a window
        /// opened by ShowDialog is answered from within that call.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();

        /// <summary>What is done with a window; false closes it. Pressing OK unless a test says.</summary>
        public Func<Form, bool> Action = f => PressButton(f, "OK");

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // The list is copied with ToList because closing a form changes OpenForms while it
                // is being walked. Only visible modal windows are handled.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Seen.Add(Describe(f));
                    // An action that returns false, for example because the window has no button
                    // with the requested text, closes the window instead.
                    if (!Action(f))
                        f.Close();
                }
            };
            timer.Start();
        }

        public void Press(string button)
        {
            Action = f => PressButton(f, button);
        }

        /// <summary>Types a path into a file dialog and presses its Open or Save button.</summary>
        public void ChooseFile(string path)
        {
            Action = f =>
            {
                // The file-name box is matched by the exact type ComboBox, which excludes derived
                // combo boxes, and the file-type box whose text holds "(*.hrt)" is skipped. A
                // window with no such box, such as a message box, gets OK pressed instead.
                ComboBox name = Controls(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.hrt)"));
                if (name == null)
                    return PressButton(f, "OK");
                name.Text = path;
                // Open is tried first and Save second, so one action serves both kinds of file
                // dialog.
                return PressButton(f, "Open") || PressButton(f, "Save");
            };
        }

        public string All
        {
            get { return string.Join("\n", Seen); }
        }

        public static bool PressButton(Form f, string text)
        {
            // Ampersands are removed so that "&OK" matches "OK". The first match in depth-first
            // order is the one pressed.
            Button b = Controls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == text);
            if (b == null)
                return false;
            b.PerformClick();
            return true;
        }

        /// <summary>
        /// Walks depth first, yielding each control before its children.
        /// </summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }

        static string Describe(Form f)
        {
            // Joins the window's caption, the string fields of its class and the texts of all its
            // controls, leaving out null and empty ones.
            IEnumerable<string> fields = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
            return f.Text + " | " + string.Join(" | ", fields.Concat(Controls(f).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t)));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
