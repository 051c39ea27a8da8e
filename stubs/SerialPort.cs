// Stand-in for System.IO.Ports.SerialPort under Mono, whose SerialPort throws
// NotImplementedException from ParityReplace, ReceivedBytesThreshold and DiscardNull and raises
// no DataReceived. Compiled into Terminal.exe only off Windows (Terminal.csproj); inside
// namespace Terminal it takes precedence over the type of System.IO.Ports. It opens PortName as a
// device path (COM1 is the file COM1 in the working directory, such as the pty link that
// stubs/serial-device.sh makes) and moves the bytes; line settings are kept, not applied.
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Terminal
{
    public class SerialPort : IDisposable
    {
        const int O_RDWR = 2;
        const int O_NOCTTY = 0x100;
        const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        static extern int poll(ref PollFd fds, uint nfds, int timeout);

        int fd = -1;
        Thread reader;
        readonly MemoryStream input = new MemoryStream();

        public event SerialDataReceivedEventHandler DataReceived;
        public event SerialErrorReceivedEventHandler ErrorReceived;

        public Encoding Encoding { get; set; } = Encoding.ASCII;
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
        public int ReadBufferSize { get; set; } = 4096;
        public byte ParityReplace { get; set; } = 63;
        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool DiscardNull { get; set; }
        public string PortName { get; set; } = "COM1";
        public int DataBits { get; set; } = 8;
        public string NewLine { get; set; } = "\n";
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public Handshake Handshake { get; set; } = Handshake.None;
        public int BaudRate { get; set; } = 9600;

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        public int BytesToRead
        {
            get { lock (input) return (int)input.Length; }
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0)
                throw new IOException(String.Format("The port '{0}' does not exist.", PortName));
            fd = handle;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort " + PortName };
            reader.Start();
        }

        public void Close()
        {
            if (!IsOpen)
                return;
            int handle = fd;
            fd = -1;
            // The reader polls with a timeout, so it sees the closed port and ends.
            reader.Join();
            close(handle);
            lock (input)
                Monitor.PulseAll(input);
        }

        public void Dispose()
        {
            Close();
        }

        public void DiscardInBuffer()
        {
            lock (input)
                input.SetLength(0);
        }

        public void DiscardOutBuffer()
        {
            // Write hands every byte to the device at once, so nothing waits to be sent.
        }

        public void Write(string text)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            byte[] bytes = Encoding.GetBytes(text);
            int done = 0;
            while (done < bytes.Length)
            {
                byte[] rest = new byte[bytes.Length - done];
                Array.Copy(bytes, done, rest, 0, rest.Length);
                long n = write(fd, rest, new IntPtr(rest.Length)).ToInt64();
                if (n < 0)
                    throw new IOException("Write to " + PortName + " failed, errno " + Marshal.GetLastWin32Error());
                done += (int)n;
            }
        }

        /// <summary>
        /// Waits until NewLine has arrived and returns the text before it.
        /// </summary>
        public string ReadLine()
        {
            lock (input)
            {
                while (true)
                {
                    if (!IsOpen)
                        throw new InvalidOperationException("The port is closed.");
                    string text = Encoding.GetString(input.GetBuffer(), 0, (int)input.Length);
                    int end = text.IndexOf(NewLine, StringComparison.Ordinal);
                    if (end >= 0)
                    {
                        int used = Encoding.GetByteCount(text.Substring(0, end + NewLine.Length));
                        byte[] rest = new byte[input.Length - used];
                        Array.Copy(input.GetBuffer(), used, rest, 0, rest.Length);
                        input.SetLength(0);
                        input.Write(rest, 0, rest.Length);
                        return text.Substring(0, end);
                    }
                    Monitor.Wait(input);
                }
            }
        }

        void ReadLoop()
        {
            byte[] buffer = new byte[ReadBufferSize];
            PollFd pfd = new PollFd { fd = fd, events = POLLIN };
            while (IsOpen)
            {
                pfd.revents = 0;
                if (poll(ref pfd, 1, 100) <= 0 || (pfd.revents & POLLIN) == 0)
                {
                    // A hung-up peer reports POLLHUP without data; wait instead of spinning.
                    if (pfd.revents != 0)
                        Thread.Sleep(100);
                    continue;
                }
                long n = read(pfd.fd, buffer, new IntPtr(buffer.Length)).ToInt64();
                if (n <= 0)
                    continue;
                lock (input)
                {
                    input.Write(buffer, 0, (int)n);
                    Monitor.PulseAll(input);
                }
                // A read that holds the end-of-file byte 0x1A is raised as Eof, as SerialPort
                // does, and any other as Chars.
                SerialData eventType = Array.IndexOf(buffer, (byte)0x1A, 0, (int)n) >= 0 ? SerialData.Eof : SerialData.Chars;
                // Raised on the thread pool, as SerialPort does, so a handler that waits in
                // ReadLine does not hold up this reader.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null && IsOpen)
                        handler(this, CreateEventArgs(eventType));
                });
            }
        }

        static SerialDataReceivedEventArgs CreateEventArgs(SerialData eventType)
        {
            // The constructor of SerialDataReceivedEventArgs is internal.
            ConstructorInfo ctor = typeof(SerialDataReceivedEventArgs).GetConstructor(
                BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialData) }, null);
            return (SerialDataReceivedEventArgs)ctor.Invoke(new object[] { eventType });
        }
    }
}
