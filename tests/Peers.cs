/*
 * Provides the far ends the tests talk to: a TCP listener, a UDP socket and a pseudo serial device
 * made by a shell script. Each peer reads on a background thread and appends what arrives to one
 * shared buffer, which tests poll through Received. Send and Collect use the same code page 28591,
 * so text round-trips the same way in both directions. Reader threads end silently on any
 * exception, such as when Dispose closes the socket or stream under them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Terminal.Tests
{
    /// <summary>
    /// The other end of a connection: collects what the program sends and answers it.
    /// </summary>
    abstract class Peer : IDisposable
    {
        /// <summary>
        /// Locked on itself, because the reader thread appends while the test thread reads.
        /// </summary>
        readonly StringBuilder received = new StringBuilder();

        public string Received
        {
            get { lock (received) return received.ToString(); }
        }

        /// <summary>
        /// Decodes only the first count bytes, because callers reuse one buffer across reads.
        /// </summary>
        protected void Collect(byte[] data, int count)
        {
            lock (received) received.Append(Encoding.GetEncoding(28591).GetString(data, 0, count));
        }

        public abstract void Send(string text);
        public abstract void Dispose();
    }

    class TcpPeer : Peer
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port then reports.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        Socket client;

        public TcpPeer()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Connections are accepted one after another; client always holds the
                        // latest, so Send and Hangup act on the most recent connection.
                        client = listener.AcceptSocket();
                        Connections++;
                        byte[] buffer = new byte[4096];
                        int n;
                        while ((n = client.Receive(buffer)) > 0) Collect(buffer, n);
                        // Counted once Receive returns 0, the program's orderly close of its end.
                        Closed++;
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>How many connections the program opened, and how many it closed.</summary>
        public volatile int Connections, Closed;

        public override void Send(string text)
        {
            // Needs an accepted connection, since client stays null until the first accept.
            client.Send(Encoding.GetEncoding(28591).GetBytes(text));
        }

        /// <summary>The peer closes its end.</summary>
        public void Hangup()
        {
            // Shutdown before Close lets the program see the peer's end of stream.
            client.Shutdown(SocketShutdown.Both);
            client.Close();
        }

        public override void Dispose()
        {
            // client is null if the program never connected.
            if (client != null) client.Close();
            listener.Stop();
        }
    }

    class UdpPeer : Peer
    {
        /// <summary>
        /// Bound to loopback on a system-chosen port.
        /// </summary>
        readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        IPEndPoint sender;

        public UdpPeer()
        {
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        // Receive overwrites from with the datagram's source endpoint.
                        byte[] data = udp.Receive(ref from);
                        // Kept so Send can answer; it is null until the first datagram arrives.
                        sender = from;
                        Collect(data, data.Length);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; }
        }

        public override void Send(string text)
        {
            byte[] data = Encoding.GetEncoding(28591).GetBytes(text);
            udp.Send(data, data.Length, sender);
        }

        public override void Dispose()
        {
            udp.Close();
        }
    }

    /// <summary>
    /// The serial device of stubs/serial-device.sh in a folder of its own, which becomes the
    /// working directory; the test talks through NAME.peer.
    /// </summary>
    class SerialPeer : Peer
    {
        /// <summary>
        /// SerialPeer and SerialTests both make this folder the working directory.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "terminal7-tests", "ports");
        readonly Process socat;
        FileStream peer;

        public SerialPeer(string name)
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            // Leftover links from an earlier run are deleted first, so the wait below sees only
            // what this script creates.
            File.Delete(Path.Combine(Folder, name));
            File.Delete(Path.Combine(Folder, name + ".peer"));
            // The script is located relative to the test assembly's directory, four levels up.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/serial-device.sh"));
            socat = Process.Start(new ProcessStartInfo("sh", script + " " + name) { UseShellExecute = false, WorkingDirectory = Folder });
            string link = Path.Combine(Folder, name + ".peer");
            // Both the device and its .peer end must exist within 5 s.
            if (!Ui.WaitFor(() => File.Exists(link) && File.Exists(Path.Combine(Folder, name)), 5000))
                throw new Exception("stubs/serial-device.sh made no device");
            peer = new FileStream(link, FileMode.Open, FileAccess.ReadWrite);
            new Thread(() =>
            {
                try
                {
                    byte[] buffer = new byte[4096];
                    int n;
                    while ((n = peer.Read(buffer, 0, buffer.Length)) > 0) Collect(buffer, n);
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public override void Send(string text)
        {
            byte[] data = Encoding.GetEncoding(28591).GetBytes(text);
            peer.Write(data, 0, data.Length);
            // Flush pushes each Send to the device at once instead of leaving it buffered.
            peer.Flush();
        }

        public override void Dispose()
        {
            // SIGTERM, on which socat removes its links.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            // Waits up to 5000 ms for the process to exit after the kill.
            socat.WaitForExit(5000);
        }
    }
}
