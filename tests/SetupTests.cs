/*
 * Exercises the setup dialog through the main form's Setup button. Setup registers an Answer
 * handler for the next unknown form, clicks the button, and returns a flag that each test asserts
 * once the click has returned. Tests fill fields by their designer names, then check what the main
 * form shows, what lands in the registry, and what comes back after the form is closed and started
 * again. Nested dialogs, such as the colour picker and the restart message box, are answered the
 * same way, with the setup dialog added to the known forms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Raylib.UI.Controls;
using Xunit;

namespace Terminal.Tests
{
    public class SetupTests
    {
        /// <summary>Clicks Setup and lets the handler fill the dialog while it is shown.</summary>
        static Func<bool> Setup(MainForm form, Action<SetupDlg> fill)
        {
            // The handler must be registered before the click, because it runs from a timer tick
            // while the dialog is shown.
            Func<bool> answered = Ui.Answer(dialog => fill((SetupDlg)dialog), form);
            Ui.Get<ToolStripButton>(form, "btnSetup").PerformClick();
            return answered;
        }

        static void Select(SetupDlg dlg, string combo, string item)
        {
            ComboBox box = Ui.Get<ComboBox>(dlg, combo);
            // IndexOf gives -1 for an item not in the list, which clears the selection rather than
            // throwing.
            box.SelectedIndex = box.Items.IndexOf(item);
        }

        [Fact]
        public void OkStoresAndAppliesEveryValueAndTheyComeBackAfterARestart()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                Assert.True(Setup(form, dlg =>
                {
                    Assert.Equal("COM1", dlg.PortName);
                    Ui.Get<TabControl>(dlg, "tabControlCommunicationMode").SelectedIndex = 1;
                    Ui.Get<IpTextBox>(dlg, "tbIpAddress").Text = "127.0.0.1";
                    Ui.Get<NumericUpDown>(dlg, "nudIpPort").Value = 7000;
                    Ui.Get<IpTextBox>(dlg, "tbUdpAddress").Text = "127.0.0.2";
                    Ui.Get<NumericUpDown>(dlg, "nudUdpPort").Value = 7001;
                    Select(dlg, "cbxBaudRate", "19200");
                    Select(dlg, "cbFontSize", "16");
                    Ui.Get<ComboBox>(dlg, "cbxParity").SelectedIndex = 1;
                    Ui.Get<ComboBox>(dlg, "cbxSendMode").SelectedIndex = 3;
                    Assert.True(Ui.Get<NumericUpDown>(dlg, "numericUpDownLineAutoClose").Enabled);
                    Ui.Get<TextBox>(dlg, "tbFindText").Text = "WARN";
                    Ui.Get<NumericUpDown>(dlg, "numericUpDownLineBufferCount").Value = 50;
                    Ui.Get<NumericUpDown>(dlg, "nudLineDelay").Value = 5;
                    // Registered before btnRxColor is clicked; form and dlg are both known, so
                    // only the new colour dialog is answered, and Ui.Dialog reaches the
                    // ColorDialog behind it.
                    Ui.Answer(colours =>
                    {
                        ColorDialog cd = (ColorDialog)Ui.Dialog(colours);
                        cd.Color = Color.Green;
                        Ui.Get<Button>(cd, "okButton").PerformClick();
                    }, form, dlg);
                    Ui.Get<Button>(dlg, "btnRxColor").PerformClick();
                    Ui.Get<Button>(dlg, "btnOk").PerformClick();
                })());

                // Checked on the live form right after OK, then in the registry, before any
                // restart.
                Assert.Equal("127.0.0.1 : 7000", Ui.Get<StatusStrip>(form, "statusStrip").Items[0].Text);
                Assert.Equal(16, Ui.Get<RichTextBox>(form, "rt").Font.Size);
                Assert.Equal("WARN", Ui.Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Text);
                // The colour is stored as its ARGB integer written as text.
                Assert.Equal(Color.Green.ToArgb().ToString(), Ui.Setting("RxColor"));
                Assert.Equal("7001", Ui.Setting("UdpPort"));
                form.Close();

                // A new form reading the same registry shows the values were stored, not only
                // applied.
                form = Ui.Start();
                Assert.Equal("127.0.0.1 : 7000", Ui.Get<StatusStrip>(form, "statusStrip").Items[0].Text);
                Assert.True(Setup(form, dlg =>
                {
                    Assert.Equal(1, dlg.CommunicationMode);
                    Assert.Equal("127.0.0.1", dlg.IpAddress);
                    Assert.Equal("127.0.0.2", dlg.UdpAddress);
                    Assert.Equal("7001", dlg.UdpPort);
                    Assert.Equal(19200, dlg.BaudRate);
                    Assert.Equal(1, dlg.Parity);
                    Assert.Equal(3, dlg.SendMode);
                    Assert.Equal(16, dlg.FontSize);
                    Assert.Equal(50, dlg.LineBufferCount);
                    Assert.Equal(5, dlg.LineDelay);
                    Assert.Equal(Color.Green.ToArgb(), dlg.RxColor.ToArgb());
                    Ui.Get<Button>(dlg, "btnCancel").PerformClick();
                })());
            });
        }

        [Fact]
        public void CancelChangesNothing()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                Assert.True(Setup(form, dlg =>
                {
                    // Changes are made first, so the cancel has something to discard.
                    Ui.Get<TabControl>(dlg, "tabControlCommunicationMode").SelectedIndex = 2;
                    Ui.Get<TextBox>(dlg, "tbFindText").Text = "WARN";
                    Ui.Get<Button>(dlg, "btnCancel").PerformClick();
                })());
                // The defaults survive: COM1 : 9600 and ERROR, and CommunicationMode stays absent
                // from the registry that Ui.Run cleared.
                Assert.Equal("COM1 : 9600", Ui.Get<StatusStrip>(form, "statusStrip").Items[0].Text);
                Assert.Equal("ERROR", Ui.Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Text);
                Assert.Null(Ui.Setting("CommunicationMode"));
            });
        }

        [Fact]
        public void DeviceManagerAndNetworkConnectionsDoNothingOffWindows()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                Assert.True(Setup(form, dlg =>
                {
                    Ui.Get<Button>(dlg, "buttonDeviceManager").PerformClick();
                    Ui.Get<TabControl>(dlg, "tabControlCommunicationMode").SelectedIndex = 1;
                    Ui.Get<Button>(dlg, "buttonNetworkDevices").PerformClick();
                    // The dialog still being shown after both clicks is all this test checks.
                    Assert.True(dlg.Visible);
                    Ui.Get<Button>(dlg, "btnCancel").PerformClick();
                })());
            });
        }

        [Fact]
        public void UpdateListsTheComPortsByNumberAndOpenUsesTheChosenOne()
        {
            // The names sort differently as text and as numbers; the expected list puts COM2
            // before COM10.
            using (SerialPeer com10 = new SerialPeer("COM10"))
            using (SerialPeer com2 = new SerialPeer("COM2"))
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Assert.True(Setup(form, dlg =>
                    {
                        Ui.Get<Button>(dlg, "btnUpdatePorts").PerformClick();
                        ComboBox ports = Ui.Get<ComboBox>(dlg, "cbxPorts");
                        Assert.Equal(new object[] { "COM2", "COM10" }, ports.Items.Cast<object>());
                        ports.SelectedItem = "COM10";
                        Ui.Get<Button>(dlg, "btnOk").PerformClick();
                    })());
                    Ui.Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                    Ui.Type(Ui.Get<RichTextBox>(form, "rt"), "x");
                    Assert.True(Ui.WaitFor(() => com10.Received == "x"), com10.Received);
                    // Only COM10 may receive the key, showing Open uses the port chosen in the
                    // dialog.
                    Assert.Equal("", com2.Received);
                });
        }

        [Fact]
        public void ChosenLanguageAsksForARestartAndThenShows()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                string message = null;
                Assert.True(Setup(form, dlg =>
                {
                    Ui.Get<ComboBox>(dlg, "comboBoxLanguage").SelectedIndex = 2;
                    // Both form and dlg are known, so this handler gets only the message box
                    // raised by OK.
                    Ui.Answer(box => { message = Ui.MessageText(box); box.Close(); }, form, dlg);
                    Ui.Get<Button>(dlg, "btnOk").PerformClick();
                })());
                // The message handler runs from a timer tick, so its result is waited for rather
                // than assumed.
                Assert.True(Ui.WaitFor(() => message != null));
                Assert.Contains("restart", message);
                // The running form keeps its current texts; the chosen language shows only in a
                // new form.
                Assert.Equal("Setup", Ui.Get<ToolStripButton>(form, "btnSetup").Text);
                form.Close();

                form = Ui.Start();
                Assert.Equal("Einstellungen", Ui.Get<ToolStripButton>(form, "btnSetup").Text);
                Assert.True(Setup(form, dlg =>
                {
                    Assert.Equal("Baudrate", Ui.Get<Label>(dlg, "lbBaudRate").Text);
                    Ui.Get<Button>(dlg, "btnCancel").PerformClick();
                })());
            });
        }
    }
}
