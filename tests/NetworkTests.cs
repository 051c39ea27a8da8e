/*
 * Drives the main form end to end against loopback peers from Peers.cs. Each test lets Ui.Run seed
 * registry settings as name/value pairs, starts the form, clicks its toolbar buttons or types into
 * its boxes, and then polls with Ui.WaitFor until the peer or the RichTextBox shows the expected
 * text. The TCP test also checks that the open and close buttons follow the connection state. A
 * separate test compares the ARP reader with /proc/net/arp.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Terminal.Tests
{
    public class NetworkTests
    {
        /// <summary>The peer sends 20 short lines back to back: each shows once and in order.</summary>
        static void BurstShowsAsSent(Peer peer, RichTextBox rt)
        {
            string burst = "";
            for (int i = 1; i <= 20; i++)
            {
                peer.Send("line" + i + "\r\n");
                burst += "line" + i + "\n";
            }
            Assert.True(Ui.WaitFor(() => rt.Text.Contains("line20")), rt.Text);
            // Seeing line20 does not rule out late or repeated output, so the extra 300 ms pump
            // lets anything still pending arrive before the ending is compared.
            Ui.Pump(300);
            Assert.EndsWith(burst, rt.Text.Replace("\r", ""));
        }

        [Fact]
        public void TcpClientConnectsSendsReceivesAndEndsWhenThePeerCloses()
        {
            // CommunicationMode 1 with IpAddress and IpPort points the program at this peer's
            // listening port; the peer is disposed only after Ui.Run has closed every form.
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Ui.Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Connections == 1));
                    Assert.False(Ui.Get<ToolStripButton>(form, "tsbOpen").Enabled);

                    // The \r typed into the send line reaches the peer as \r\n.
                    Ui.Type(Ui.Get<TextBox>(form, "textBoxSendLine"), "hi\r");
                    Assert.True(Ui.WaitFor(() => peer.Received == "hi\r\n"), peer.Received);

                    RichTextBox rt = Ui.Get<RichTextBox>(form, "rt");
                    peer.Send("pong\r\n");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("pong")), rt.Text);
                    BurstShowsAsSent(peer, rt);

                    peer.Hangup();
                    Assert.True(Ui.WaitFor(() => Ui.Get<ToolStripButton>(form, "tsbOpen").Enabled), "the peer's close closes the connection");
                    Assert.False(Ui.Get<ToolStripButton>(form, "tsbClose").Enabled);
                }, "CommunicationMode", 1, "IpAddress", "127.0.0.1", "IpPort", peer.Port);
        }

        [Fact]
        public void TcpOpenWithNobodyListeningShowsTheErrorAndKeepsOpenEnabled()
        {
            int port;
            // Disposing the peer stops its listener, so nothing listens on the port it reported,
            // and opening it gives a refused connection.
            using (TcpPeer closed = new TcpPeer()) port = closed.Port;
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                Ui.Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                // No WaitFor here, so the error must already be in the box when the click returns;
                // lower-casing makes the check ignore capitalisation.
                Assert.Contains("refused", Ui.Get<RichTextBox>(form, "rt").Text.ToLower());
                Assert.True(Ui.Get<ToolStripButton>(form, "tsbOpen").Enabled);
            }, "CommunicationMode", 1, "IpAddress", "127.0.0.1", "IpPort", port);
        }

        [Fact]
        public void ArpTableReadsTheMachinesIPv4Entries()
        {
            // Skips the header row and keeps the first whitespace-separated column of each row, in
            // file order, to compare with the reader's entries.
            string[] expected = File.ReadAllLines("/proc/net/arp").Skip(1)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0]).ToArray();
            ArpEntry[] entries = new ArpTable().ReadArpTable();
            Assert.Equal(expected, entries.Select(e => e.IPAddress.ToString()));
        }

        [Fact]
        public void UdpSendsDatagramsAndShowsTheAnswers()
        {
            using (UdpPeer peer = new UdpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Ui.Type(Ui.Get<TextBox>(form, "textBoxSendLine"), "ask\r");
                    Assert.True(Ui.WaitFor(() => peer.Received == "ask\r\n"), peer.Received + Ui.Get<RichTextBox>(form, "rt").Text);

                    // The UDP peer answers the source of the last datagram it got, so it can only
                    // send after the program's "ask" has arrived.
                    peer.Send("answer");
                    RichTextBox rt = Ui.Get<RichTextBox>(form, "rt");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("answer")), rt.Text);
                    BurstShowsAsSent(peer, rt);
                }, "CommunicationMode", 2, "UdpAddress", "127.0.0.1", "UdpPort", peer.Port, "SendMode", 1);
        }
    }
}
