// Stand-in for the HR-4P unit, a device that is not rebuilt here. It answers the commands of
// shared/PROTOCOL.md from its own state: unit memory as the write frames address it, the output,
// input, RTS and CTS lines, the CFG/RUN switch and the firmware version. It starts its own socat
// pty pair; the program's side is a port name that SerialPort.GetPortNames lists.
//
//   mono HR4PUnit.exe [--link /dev/ttyUSB0] [--firmware 2.3] [--switch cfg|run] [--learn-timeout 10]
//
// Console: input N 0|1, cts 0|1, switch cfg|run, ir WORD WORD ... (the signal of a remote's
// button press while IRL waits), quit. Each command taken and each output, RTS and IR
// transmission made is printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace HR4PUnit
{
    class Program
    {
        const byte Signature = 0xAA;
        const byte CfgPosition = 0xFE;
        const byte RunPosition = 0xFF;
        static readonly byte[] Ack = { 0x06, 0x0D, 0x0A };

        readonly object sync = new object();
        readonly byte[] memory = new byte[8192];
        readonly bool[] outputs = new bool[5];
        readonly bool[] inputs = new bool[5];
        readonly int fwMajor, fwMinor;
        readonly int learnTimeout;
        byte switchByte;
        bool rts, cts;
        Stream port;

        // Serial line state: a command line, a write frame or a read address.
        readonly StringBuilder line = new StringBuilder();
        string frameCommand;                    // "WE", "we", "IRW", "re" or "IRR" while bytes follow
        readonly List<byte> frame = new List<byte>();
        bool confirmFactory;
        Timer learning;

        Program(int major, int minor, bool run, int timeout)
        {
            fwMajor = major;
            fwMinor = minor;
            switchByte = run ? RunPosition : CfgPosition;
            learnTimeout = timeout;
            FactorySettings();
        }

        void FactorySettings()
        {
            Array.Clear(memory, 0, memory.Length);
            memory[2] = 1;          // unit address
            memory[3] = 0x10;       // RTS is an output and CTS an input
            memory[4] = 0xF5;       // lines 1 and 2 contact inputs, lines 3 and 4 outputs
            memory[5] = 0x01;       // IR enabled, input (learn), protocol 0
            memory[6] = 0x04;       // 9600 baud, no parity, Text mode
            memory[7] = 1;          // character delay
        }

        static int Main(string[] args)
        {
            string link = "/dev/ttyUSB0", firmware = "2.3", position = "cfg";
            int timeout = 10;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--link": link = args[i + 1]; break;
                    case "--firmware": firmware = args[i + 1]; break;
                    case "--switch": position = args[i + 1]; break;
                    case "--learn-timeout": timeout = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            string[] version = firmware.Split('.');
            Program unit = new Program(int.Parse(version[0]), int.Parse(version[1]), position == "run", timeout);

            string unitSide = Path.Combine(Path.GetTempPath(), "hr4p-unit-" + Process.GetCurrentProcess().Id);
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,link=" + unitSide + ",raw,echo=0 pty,link=" + link + ",raw,echo=0") { UseShellExecute = false });
            // Ctrl-C ends the stand-in together with its pty pair.
            Console.CancelKeyPress += (s, e) => { if (!socat.HasExited) socat.Kill(); };
            try
            {
                for (int n = 0; n < 100 && !(File.Exists(unitSide) && File.Exists(link)); n++)
                    Thread.Sleep(50);
                unit.Run(unitSide, link, position);
            }
            finally
            {
                if (!socat.HasExited)
                    socat.Kill();
            }
            return 0;
        }

        void Run(string unitSide, string link, string position)
        {
            Stream input = new FileStream(unitSide, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            port = new FileStream(unitSide, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("HR-4P unit stand-in: firmware " + fwMajor + "." + fwMinor + ", switch " + position.ToUpper() + ", port " + link);
            Console.WriteLine("console: input N 0|1, cts 0|1, switch cfg|run, ir WORD ..., quit");
            Thread reader = new Thread(() =>
            {
                byte[] buffer = new byte[256];
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (sync)
                    {
                        for (int i = 0; i < n; i++)
                            Take(buffer[i]);
                    }
                }
            }) { IsBackground = true };
            reader.Start();

            string text;
            while ((text = Console.ReadLine()) != null && text.Trim() != "quit")
            {
                lock (sync)
                    Operate(text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        // ---------------------------------------------------------------- the person's console
        void Operate(string[] words)
        {
            if (words.Length == 0)
                return;
            switch (words[0])
            {
                case "input":
                    inputs[int.Parse(words[1])] = words[2] == "1";
                    Print("input " + words[1] + " " + (inputs[int.Parse(words[1])] ? "high" : "low"));
                    break;
                case "cts":
                    cts = words[1] == "1";
                    Print("CTS " + (cts ? "high" : "low"));
                    break;
                case "switch":
                    switchByte = words[1] == "run" ? RunPosition : CfgPosition;
                    Print("switch " + (switchByte == CfgPosition ? "CFG" : "RUN"));
                    break;
                case "ir":
                    if (learning == null)
                    {
                        Print("no IR learn is waiting");
                        break;
                    }
                    learning.Dispose();
                    learning = null;
                    List<byte> signal = new List<byte>();
                    ushort word;
                    foreach (string w in words.Skip(1))
                    {
                        if (w.Length != 4 || !ushort.TryParse(w, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out word))
                        {
                            signal = null;
                            break;
                        }
                        signal.Add((byte)(word >> 8));
                        signal.Add((byte)word);
                    }
                    if (signal == null || signal.Count == 0)
                    {
                        Print("IR received: invalid code");
                        Send("Invalid Code\r\n");
                    }
                    else
                    {
                        Print("IR received: " + (signal.Count / 2) + " words");
                        signal.AddRange(new byte[] { 0x0D, 0x0A });
                        Send(signal.ToArray());
                    }
                    break;
                default:
                    Print("unknown console command: " + words[0]);
                    break;
            }
        }

        // ---------------------------------------------------------------- the serial line
        void Take(byte b)
        {
            if (frameCommand == null)
            {
                if (b == 0x0D)
                {
                    string command = line.ToString();
                    line.Clear();
                    Command(command);
                }
                else if (b != 0x0A)
                    line.Append((char)b);
                return;
            }

            frame.Add(b);
            switch (frameCommand)
            {
                case "re":
                case "IRR":
                    if (frame.Count == 1)
                        Send(Ack);
                    else
                    {
                        string command = frameCommand;
                        frameCommand = null;
                        Read(Address(), command);
                    }
                    return;
            }
            Send(Ack);
            if (FrameComplete())
            {
                Store();
                frameCommand = null;
            }
        }

        int Address()
        {
            return (frame[0] << 8) | frame[1];
        }

        bool FrameComplete()
        {
            if (frame.Count < 3)
                return false;
            if (frameCommand == "IRW")
                return frame.Count >= 12 && frame.Count == 12 + frame[11];
            return frame.Count == 3 + frame[2];
        }

        void Read(int address, string command)
        {
            // re: the slot's length N and its N bytes; IRR: the record after its length byte y,
            // that is the 8 name bytes, the data length x and the x data bytes.
            if (address + 10 > memory.Length)
            {
                Print(command + ": no memory at 0x" + address.ToString("X4"));
                Send("Err\r\n");
                return;
            }
            int start = command == "re" ? address : address + 1;
            int count = command == "re" ? 1 + memory[address] : 9 + memory[address + 9];
            byte[] data = new byte[count];
            Array.Copy(memory, start, data, 0, count);
            Print(command + ": " + count + " bytes from 0x" + address.ToString("X4") + ": " + Hex(data));
            Send(data);
        }

        void Store()
        {
            int address = Address();
            // WE stores the N bytes; we and IRW store the whole record from its length byte on.
            byte[] data = frame.Skip(frameCommand == "WE" ? 3 : 2).ToArray();
            if (address + data.Length > memory.Length)
            {
                Print(frameCommand + ": no memory at 0x" + address.ToString("X4"));
                return;
            }
            Array.Copy(data, 0, memory, address, data.Length);
            Print(frameCommand + ": " + data.Length + " bytes at 0x" + address.ToString("X4") + ": " + Hex(data));
        }

        void Command(string command)
        {
            Print("> " + command);
            if (confirmFactory)
            {
                confirmFactory = false;
                if (command == "Y")
                {
                    FactorySettings();
                    Print("factory settings restored");
                    Send("Factory Defaults\r\n");
                }
                else
                    Send("Err\r\n");
                return;
            }

            bool cfg = switchByte == CfgPosition;
            bool firmware22 = fwMajor * 10 + fwMinor >= 22;
            int n;
            if (command == "RDIO")
                Send(Signature, memory[2], memory[3], memory[4], switchByte, (byte)fwMajor, (byte)fwMinor, 0x0D, 0x0A);
            else if (command == "RDIR")
                Send(Signature, memory[5], 0x0D, 0x0A);
            else if (command == "RDIS")
                Send(Signature, memory[6], memory[7], memory[8], memory[9], memory[4], memory[3], switchByte, 0x0D, 0x0A);
            else if (command == "RDIN")
            {
                byte lines = 0;
                for (n = 1; n <= 4; n++)
                    if (inputs[n] && Mode(n) != 3)
                        lines |= (byte)(1 << (n - 1));
                Send(lines, 0x0D, 0x0A);
            }
            else if (command.Length == 4 && command.StartsWith("IO") && Line(command[2], out n) && (command[3] == '0' || command[3] == '1'))
            {
                if (Mode(n) != 3)
                    Send("Err\r\n");
                else
                {
                    outputs[n] = command[3] == '1';
                    Print("output " + n + " " + (outputs[n] ? "ON" : "OFF"));
                    Send(Ack);
                }
            }
            else if (command.Length == 4 && command.StartsWith("CL") && Line(command[2], out n) && command[3] >= '1' && command[3] <= '3' && firmware22)
            {
                if (!cfg)
                    Send("Unit in Run mode\r\n");
                else
                {
                    int shift = 2 * (n - 1);
                    memory[4] = (byte)((memory[4] & ~(3 << shift)) | ((command[3] - '0') << shift));
                    Print("line " + n + " mode " + command[3]);
                    Send(command + "\r\n");
                }
            }
            else if (command == "RTS?" || command == "RTS1" || command == "RTS0")
            {
                if ((memory[3] & 0x10) == 0)
                    Send("Err\r\n");
                else
                {
                    if (command != "RTS?")
                    {
                        rts = command == "RTS1";
                        Print("RTS " + (rts ? "ON" : "OFF"));
                    }
                    Send(rts ? "RTS1\r\n" : "RTS0\r\n");
                }
            }
            else if (command == "CTS?")
                Send(cts ? "CTS1\r\n" : "CTS0\r\n");
            else if (command == "WE" || command == "we" || command == "IRW")
            {
                if (!cfg)
                    Send("Unit in Run mode\r\n");
                else
                    BeginFrame(command);
            }
            else if (command == "re" || command == "IRR")
                BeginFrame(command);
            else if (command == "IRL")
            {
                Send(Ack);
                if (learning != null)
                    learning.Dispose();
                learning = new Timer(LearnTimedOut, null, learnTimeout * 1000, Timeout.Infinite);
                Print("IR learn: waiting for a button press (console: ir WORD ...)");
            }
            else if (command.StartsWith("IRS"))
                SendIR(command.Substring(3));
            else if (command == "FDFT")
            {
                confirmFactory = true;
                Send("Are you sure (Y,N)?\r\n");
            }
            else if (command == "RST")
            {
                Array.Clear(outputs, 0, outputs.Length);
                rts = false;
                Print("reset");
                Send("Reset HR-4P\r\n");
            }
            else
                Send("Err\r\n");
        }

        void BeginFrame(string command)
        {
            frameCommand = command;
            frame.Clear();
            Send(Ack);
        }

        void LearnTimedOut(object state)
        {
            lock (sync)
            {
                if (learning == null)
                    return;
                learning.Dispose();
                learning = null;
                Print("IR learn: timed out");
                Send("Timed out\r\n");
            }
        }

        void SendIR(string arguments)
        {
            int[] values;
            try
            {
                values = arguments.Split(',').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (FormatException)
            {
                Send("Err\r\n");
                return;
            }
            if (values.Length < 3 || values.Length > 4)
            {
                Send("Err\r\n");
                return;
            }
            if (values[0] == 9)
            {
                int slot = values[1];
                int address = SlotAddress(slot);
                if (slot < 1 || slot > 32 || memory[address + 9] == 0)
                {
                    Send("Err\r\n");
                    return;
                }
                Print("IR sent: location " + slot + " \"" + Encoding.ASCII.GetString(memory, address + 1, 8).TrimEnd('\0') + "\" mode " + values[2] + ", " + memory[address + 9] + " bytes");
            }
            else
                Print("IR sent: protocol " + values[0] + " address " + values[1] + " command " + values[2] + (values.Length == 4 ? " mode " + values[3] : ""));
            Send(Ack);
        }

        int SlotAddress(int slot)
        {
            return 2512 + (slot - 1) * (fwMajor * 10 + fwMinor >= 22 ? 169 : 145);
        }

        int Mode(int line)
        {
            return (memory[4] >> (2 * (line - 1))) & 3;
        }

        static bool Line(char c, out int n)
        {
            n = c - '0';
            return n >= 1 && n <= 4;
        }

        void Send(string text)
        {
            Send(Encoding.ASCII.GetBytes(text));
        }

        void Send(params byte[] bytes)
        {
            port.Write(bytes, 0, bytes.Length);
            port.Flush();
        }

        static string Hex(IEnumerable<byte> bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        static void Print(string text)
        {
            System.Console.WriteLine(text);
        }
    }
}
