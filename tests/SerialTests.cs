/*
 * Tests serial mode against pseudo devices from SerialPeer. Keys typed into the RichTextBox go out
 * at once, while the send line adds a line end. Device lines are shown in a fixed colour, and the
 * port can be closed mid-line and reopened. A second test opens a port with nothing behind it and
 * expects the error to name it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Terminal.Tests
{
    public class SerialTests
    {
        [Fact]
        public void SerialPortSendsTypedTextAndShowsDeviceLinesInTheRxColour()
        {
            // No settings are passed, so the program uses its default port COM1, the name given to
            // this device.
            using (SerialPeer device = new SerialPeer("COM1"))
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    ToolStripButton open = Ui.Get<ToolStripButton>(form, "tsbOpen");
                    open.PerformClick();
                    Assert.False(open.Enabled);

                    RichTextBox rt = Ui.Get<RichTextBox>(form, "rt");
                    Ui.Type(rt, "ab");
                    // Keys typed into the box reach the device one by one with no line end.
                    Assert.True(Ui.WaitFor(() => device.Received == "ab"), device.Received);
                    Ui.Type(Ui.Get<TextBox>(form, "textBoxSendLine"), "cd\r");
                    // The send line's \r arrives as \r\n after the earlier "ab".
                    Assert.True(Ui.WaitFor(() => device.Received == "abcd\r\n"), device.Received);

                    device.Send("hello\r");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("hello")), rt.Text);
                    rt.Select(rt.Text.IndexOf("hello"), 5);
                    // Comparing ToArgb values checks only the channels, not whether the colour is
                    // named.
                    Assert.Equal(Color.FromArgb(0, 176, 176).ToArgb(), rt.SelectionColor.ToArgb());

                    // A line with the end-of-file byte, and the lines after it, are shown.
                    device.Send("bye\x1A\r");
                    device.Send("after\r");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("after")), rt.Text);

                    // Closing while a line is only half received, then opening again.
                    device.Send("half");
                    // Gives the partial line time to reach the program before the port is closed
                    // under it.
                    Ui.Pump(200);
                    Ui.Get<ToolStripButton>(form, "tsbClose").PerformClick();
                    Assert.True(open.Enabled);
                    // Lets the close settle before the same port is opened again.
                    Ui.Pump(300);
                    open.PerformClick();
                    device.Send("again\r");
                    // Only the fresh complete line is checked; whether "half" appears is left
                    // open.
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("again")), rt.Text);
                });
        }

        [Fact]
        public void SerialOpenWithNoDeviceShowsTheErrorAndKeepsOpenEnabled()
        {
            // The ports folder becomes the working directory with no device created, so COM9 has
            // nothing behind it.
            Directory.CreateDirectory(SerialPeer.Folder);
            Directory.SetCurrentDirectory(SerialPeer.Folder);
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                Ui.Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                // The error text in the box must name the port that failed.
                Assert.Contains("COM9", Ui.Get<RichTextBox>(form, "rt").Text);
                Assert.True(Ui.Get<ToolStripButton>(form, "tsbOpen").Enabled);
            }, "ComPort", "COM9");
        }
    }
}
