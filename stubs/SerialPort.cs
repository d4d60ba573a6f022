// Stand-in for System.IO.Ports.SerialPort, compiled into the program only when it is not built on
// Windows (see src/HR_4P_Programmer.csproj); a Windows build keeps the framework's class.
// Mono's SerialPort never raises DataReceived, throws on ReceivedBytesThreshold and cannot open a
// pty, so COMPort's receive path could not run on it. This class holds only the members that
// COMPort calls: it opens PortName as a plain file (a pty end of socat: raw bytes, no ioctl), a
// reader thread buffers what arrives and another thread raises DataReceived, one call at a time.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, uint nfds, int timeout);

        private int fd = -1;
        private ManualResetEvent closing;
        private Thread reader;
        private readonly List<byte> received = new List<byte>();

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReceivedBytesThreshold { get; set; }

        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            List<string> ports = new List<string>();
            foreach (string pattern in new string[] { "ttyS*", "ttyUSB*", "ttyACM*" })
                ports.AddRange(Directory.GetFiles("/dev", pattern));
            return ports.ToArray();
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            if (string.IsNullOrEmpty(PortName))
                throw new ArgumentException("The port name is empty.", "PortName");
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0)
                throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ").");
            lock (received) received.Clear();
            fd = handle;
            // Each opening has its own threads and signals, so the threads of a closed opening
            // never touch a later one.
            ManualResetEvent stop = new ManualResetEvent(false);
            AutoResetEvent arrived = new AutoResetEvent(false);
            closing = stop;
            reader = new Thread(() => ReadLoop(handle, stop, arrived)) { IsBackground = true, Name = "SerialPort reader" };
            Thread notifier = new Thread(() => NotifyLoop(stop, arrived)) { IsBackground = true, Name = "SerialPort events" };
            reader.Start();
            notifier.Start();
        }

        /// <summary>
        /// Waits for the reader only: a DataReceived call still running (it may be waiting for the
        /// thread that closes) ends on its own and raises no more.
        /// </summary>
        public void Close()
        {
            if (!IsOpen)
                return;
            closing.Set();
            reader.Join();
            close(fd);
            fd = -1;
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            while (count > 0)
            {
                byte[] rest = new byte[count];
                Array.Copy(buffer, offset, rest, 0, count);
                int n = (int)write(fd, rest, (IntPtr)count);
                if (n < 0)
                    throw new IOException("Write to " + PortName + " failed (errno " + Marshal.GetLastWin32Error() + ").");
                offset += n;
                count -= n;
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            lock (received)
            {
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        public string ReadExisting()
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            lock (received)
            {
                string text = Encoding.ASCII.GetString(received.ToArray());
                received.Clear();
                return text;
            }
        }

        private void ReadLoop(int handle, ManualResetEvent stop, AutoResetEvent arrived)
        {
            byte[] chunk = new byte[256];
            PollFd pfd = new PollFd { fd = handle, events = POLLIN };
            while (!stop.WaitOne(0))
            {
                pfd.revents = 0;
                if (poll(ref pfd, 1, 50) <= 0)
                    continue;
                int n = (pfd.revents & POLLIN) != 0 ? (int)read(handle, chunk, (IntPtr)chunk.Length) : 0;
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                lock (received)
                {
                    for (int i = 0; i < n; i++)
                        received.Add(chunk[i]);
                }
                arrived.Set();
            }
        }

        private void NotifyLoop(ManualResetEvent stop, AutoResetEvent arrived)
        {
            WaitHandle[] signals = { stop, arrived };
            while (WaitHandle.WaitAny(signals) == 1)
            {
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && BytesToRead > 0)
                    handler(this, null);
            }
        }
    }
}
