/*
 * Drives MainForm end to end: each test hands a body to Ui.Run, followed by name and value pairs
 * such as SendMode, starts the form with Ui.Start and works its controls by their names. Tests
 * that need a remote end wrap the run in a TcpPeer and use Tcp to point the form at it on
 * 127.0.0.1. They then assert on what the peer received, how often it connected or closed, or how
 * what it sent shows in rt. Several tests close the form and start it again within one run to
 * check that state comes back after a restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Terminal.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Input files written by File go here, under the system temp folder.
        /// </summary>
        static readonly string Files = Path.Combine(Path.GetTempPath(), "terminal7-tests", "files");

        /// <summary>
        /// The connection pairs come first and the pairs in more follow, so Tcp(peer, "SendMode",
        /// 1) gives six values for CommunicationMode 1, the address and the port, and then SendMode
        /// and 1.
        /// </summary>
        static object[] Tcp(TcpPeer peer, params object[] more)
        {
            return new object[] { "CommunicationMode", 1, "IpAddress", "127.0.0.1", "IpPort", peer.Port }.Concat(more).ToArray();
        }

        /// <summary>
        /// Creates the folder when needed and overwrites a file of the same name, so each test
        /// starts from exactly the text it passes. The returned full path is what the file dialogs
        /// get answered with.
        /// </summary>
        static string File(string name, string text)
        {
            Directory.CreateDirectory(Files);
            string path = Path.Combine(Files, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        static T Get<T>(MainForm form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        [Fact]
        public void MainWindowShowsToolbarTabsSendLineRepeatPanelAndPortSettings()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                // The title must carry "v" and the file version of the built assembly.
                Assert.Contains("v" + FileVersionInfo.GetVersionInfo(typeof(MainForm).Assembly.Location).FileVersion, form.Text);
                ToolStrip bar = Get<ToolStrip>(form, "toolStripMenu");
                // Only available items count, and Text and ToolTipText go into one list, so an
                // item passes whether its name is its label or its tooltip.
                string[] items = bar.Items.Cast<ToolStripItem>().Where(i => i.Available).SelectMany(i => new[] { i.Text, i.ToolTipText }).ToArray();
                foreach (string item in new[] { "Open", "Close", "Setup", "Receive file", "Send file", "Clear", "Find previous", "Find next", "Advanced options" })
                    Assert.Contains(item, items);
                Assert.True(Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Available);
                Assert.Equal(new[] { "Terminal", "Log" }, Get<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.True(Get<CheckBox>(form, "checkBoxClearAfterSend").Checked);
                Assert.False(Get<CheckBox>(form, "checkBoxCapitalLetterOnly").Checked);
                Assert.True(Get<TextBox>(form, "textBoxSendLine").Visible);
                Assert.Equal("Start", Get<Button>(form, "buttonRepeat").Text);
                Assert.True(Get<Panel>(form, "panelRepeat").Visible);
                Assert.Equal("COM1 : 9600", Get<ToolStripStatusLabel>(form, "tssl1").Text);
            });
        }

        [Fact]
        public void CharAndLineModesSendAsTheModeSays()
        {
            // One peer serves both runs, so Received keeps growing and each check includes what
            // earlier steps sent.
            using (TcpPeer peer = new TcpPeer())
            {
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    // Without a SendMode pair, Enter in the send line or in rt sends the text with
                    // a linefeed added after the CR: "ab\r" reaches the peer as "ab\r\n".
                    Ui.Type(Get<TextBox>(form, "textBoxSendLine"), "ab\r");
                    Assert.True(Ui.WaitFor(() => peer.Received == "ab\r\n"), peer.Received);
                    Ui.Type(Get<RichTextBox>(form, "rt"), "c\r");
                    Assert.True(Ui.WaitFor(() => peer.Received == "ab\r\nc\r\n"), peer.Received);
                }, Tcp(peer));
                // SendMode 1 holds typed text until Enter, and AppendLinefeedAtTransmitt false
                // leaves the CR alone.
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    TextBox line = Get<TextBox>(form, "textBoxSendLine");
                    Ui.Type(line, "hello");
                    // Typing "hello" without Enter must send nothing yet.
                    Assert.Equal("ab\r\nc\r\n", peer.Received);
                    Ui.Key(line, '\r');
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("hello\r")), peer.Received);
                    // The send line empties after sending, since checkBoxClearAfterSend starts
                    // checked.
                    Assert.Equal("", line.Text);

                    RichTextBox rt = Get<RichTextBox>(form, "rt");
                    // Enter in rt sends only its last line: "dir" from "dir\n" goes out as
                    // "dir\r".
                    rt.AppendText("dir\n");
                    Ui.Key(rt, '\r');
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("hello\rdir\r")), peer.Received);

                    // Under Mono the newline of Enter comes after its KeyPress.
                    Ui.Type(rt, "first\r");
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("dir\rfirst\r")), peer.Received);
                    // The newline put after "first" makes "second" a line of its own, so only
                    // "second\r" may follow.
                    rt.AppendText("\n");
                    Ui.Type(rt, "second\r");
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("first\rsecond\r")), peer.Received);
                }, Tcp(peer, "SendMode", 1, "AppendLinefeedAtTransmitt", false));
            }
        }

        [Fact]
        public void DynamicModesCloseTheConnectionAfterTheAutoCloseDelay()
        {
            using (TcpPeer peer = new TcpPeer())
            {
                // The lambda captures the foreach variable, which is fresh on each pass, so each
                // failure message names its own mode.
                foreach (int mode in new[] { 2, 3 })
                    Ui.Run(() =>
                    {
                        MainForm form = Ui.Start();
                        // The count taken before this run lets the second mode's close be checked
                        // apart from the first.
                        int before = peer.Closed;
                        Ui.Type(Get<TextBox>(form, "textBoxSendLine"), "x\r");
                        Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("x\r\n")), peer.Received);
                        // While the connection that sent x is open, tsbOpen stays disabled. It
                        // comes back once the 100 ms LineAutoCloseDelay has closed the connection.
                        Assert.False(Get<ToolStripButton>(form, "tsbOpen").Enabled);
                        Assert.True(Ui.WaitFor(() => peer.Closed == before + 1), "mode " + mode + " closes");
                        Assert.True(Get<ToolStripButton>(form, "tsbOpen").Enabled);
                    }, Tcp(peer, "SendMode", mode, "LineAutoCloseDelay", 100));
                // Doubled CRLF is collapsed before comparing. Each mode must have sent x once,
                // whether or not another line end followed it.
                Assert.Equal("x\r\nx\r\n", peer.Received.Replace("\r\n\r\n", "\r\n"));
            }
        }

        [Fact]
        public void ReceivedDataGetsLinefeedAndTimeStampsWhenOn()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    RichTextBox rt = Get<RichTextBox>(form, "rt");
                    // Nothing is sent first here, so the connection is opened with tsbOpen before
                    // the peer sends.
                    Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Connections == 1));
                    peer.Send("data");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("data")), rt.Text);
                    // Received text gets five digits, a dot, three digits and two spaces before it
                    // and a linefeed after it, as in "12345.678  data\n".
                    Assert.Matches(@"^\d{5}\.\d{3}  data\n$", rt.Text);

                    rt.Clear();
                    Get<TextBox>(form, "textBoxSendLine").Text = "q";
                    Ui.Key(Get<TextBox>(form, "textBoxSendLine"), '\r');
                    // A line sent with SendMode 1 shows up in rt stamped the same way. The CR
                    // before the linefeed is optional.
                    Assert.Matches(@"^\d{5}\.\d{3}  q\r?\n", rt.Text);
                }, Tcp(peer, "SendMode", 1, "ShowTimeStamps", true, "AppendLinefeedAtReceive", true));
        }

        [Fact]
        public void ReceiveFileAppendsReceivedDataUntilToggledOff()
        {
            // The file already holds "old\n", so the final check can tell appending from
            // overwriting.
            string path = File("record.txt", "old\n");
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    RichTextBox rt = Get<RichTextBox>(form, "rt");
                    ToolStripButton record = Get<ToolStripButton>(form, "tsbReceiveFile");
                    Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Connections == 1));

                    // The dialog the click opens is answered with path, and saved() tells whether
                    // it came.
                    Func<bool> saved = Ui.Answer(dialog => Ui.ChooseFile(dialog, path), form);
                    record.PerformClick();
                    Assert.True(saved() && record.Checked);
                    peer.Send("one\r\n");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("one")));
                    // Once unchecked, "two" still reaches rt but must not reach the file.
                    record.PerformClick();
                    Assert.False(record.Checked);
                    peer.Send("two\r\n");
                    Assert.True(Ui.WaitFor(() => rt.Text.Contains("two")));
                }, Tcp(peer, "ShowTimeStamps", true));
            // Read after the run: the old text stays, followed only by the stamped "one" with the
            // CRLF the peer sent.
            Assert.Matches(@"^old\n\d{5}\.\d{3}  one\r\n$", System.IO.File.ReadAllText(path));
        }

        [Fact]
        public void SendFileSendsEachLineWithCrLfAndTheLineDelay()
        {
            // With two lines and LineDelay 500, the click must take at least two delays of 500 ms
            // before it returns. Each "\n" goes out as "\r\n".
            string path = File("send.txt", "l1\nl2\n");
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Ui.Answer(dialog => Ui.ChooseFile(dialog, path), form);
                    Stopwatch watch = Stopwatch.StartNew();
                    Get<ToolStripButton>(form, "tsbSendFile").PerformClick();
                    Assert.True(watch.ElapsedMilliseconds >= 1000, watch.ElapsedMilliseconds + " ms");
                    Assert.True(Ui.WaitFor(() => peer.Received == "l1\r\nl2\r\n"), peer.Received);
                    // CRLF is folded to LF, so rt passes with either line end.
                    Assert.Equal("l1\nl2\n", Get<RichTextBox>(form, "rt").Text.Replace("\r\n", "\n"));
                }, Tcp(peer, "LineDelay", 500));
        }

        [Fact]
        public void ClearEmptiesTheVisibleTab()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                RichTextBox rt = Get<RichTextBox>(form, "rt"), log = Get<RichTextBox>(form, "rtLog");
                rt.Text = "terminal";
                log.Text = "log";
                // SelectedIndex 1 is the Log tab, so Clear empties rtLog and leaves rt. The same
                // step on tab 0 then empties rt.
                Get<TabControl>(form, "tabControl").SelectedIndex = 1;
                Get<ToolStripButton>(form, "tsbClear").PerformClick();
                Assert.Equal("", log.Text);
                Assert.Equal("terminal", rt.Text);
                Get<TabControl>(form, "tabControl").SelectedIndex = 0;
                Get<ToolStripButton>(form, "tsbClear").PerformClick();
                Assert.Equal("", rt.Text);
            });
        }

        [Fact]
        public void FindSelectsTheNextAndPreviousMatchByTheCaseRule()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                RichTextBox rt = Get<RichTextBox>(form, "rt");
                ToolStripButton next = Get<ToolStripButton>(form, "toolStripButtonSearchNext");
                ToolStripButton prev = Get<ToolStripButton>(form, "toolStripButtonSearchPrev");
                // With the search text the form starts with, the finds must land on the uppercase
                // matches at 0 and 16 and pass over "error" at 8.
                rt.Text = "ERROR a error b ERROR c";
                next.PerformClick();
                Assert.Equal(new[] { 0, 5 }, new[] { rt.SelectionStart, rt.SelectionLength });
                next.PerformClick();
                Assert.Equal(new[] { 16, 5 }, new[] { rt.SelectionStart, rt.SelectionLength });
                // Previous from the match at 16 goes back to the one at 0.
                prev.PerformClick();
                Assert.Equal(new[] { 0, 5 }, new[] { rt.SelectionStart, rt.SelectionLength });

                Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Text = "b";
                // Typing in the search box stores FindString at once, while the form is still
                // open.
                Assert.Equal("b", Ui.Setting("FindString"));
                form.Close();

                // CaseSensitiveFindString is set while no form is open. The next start picks it up
                // together with the stored "b".
                Ui.Set("CaseSensitiveFindString", false);
                form = Ui.Start();
                Assert.Equal("b", Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Text);
                Get<ToolStripTextBox>(form, "toolStripSearchTextBox").Text = "Error";
                rt = Get<RichTextBox>(form, "rt");
                rt.Text = "ERROR a error b ERROR c";
                next = Get<ToolStripButton>(form, "toolStripButtonSearchNext");
                next.PerformClick();
                // "Error" now matches regardless of case: the first click selects "ERROR" at 0 and
                // the second "error" at 8.
                next.PerformClick();
                Assert.Equal("error", rt.SelectedText);
            });
        }

        [Fact]
        public void RepeatSendsTheSendLineEveryDelayUntilStopped()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Button repeat = Get<Button>(form, "buttonRepeat");
                    Get<TextBox>(form, "textBoxSendLine").Text = "ping";
                    // A 50 ms delay keeps the wait for three sends short.
                    Get<NumericUpDown>(form, "numericUpDownRepeatDelay").Value = 50;
                    // The button toggles on MouseDown, and its text switches between Start and
                    // Stop.
                    Ui.MouseDown(repeat);
                    Assert.Equal("Stop", repeat.Text);
                    Assert.True(Ui.WaitFor(() => Regex.Matches(peer.Received, "ping\r\n").Count >= 3), peer.Received);
                    Ui.MouseDown(repeat);
                    Assert.Equal("Start", repeat.Text);
                    // The first 200 ms lets a send already under way arrive; after that, 300 ms
                    // more must add nothing.
                    Ui.Pump(200);
                    string sent = peer.Received;
                    Ui.Pump(300);
                    Assert.Equal(sent, peer.Received);
                }, Tcp(peer, "SendMode", 1));
        }

        [Fact]
        public void HistoryListsSentLinesSendsThemAgainAndKeepsABAndC()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    ListBox history = Get<ListBox>(form, "listBoxHistory");
                    TextBox line = Get<TextBox>(form, "textBoxSendLine");
                    // Each line sent from the send line joins the history in order.
                    Ui.Type(line, "first\r");
                    Ui.Type(line, "second\r");
                    Assert.Equal(new object[] { "first", "second" }, history.Items.Cast<object>());

                    // Clearing first leaves a single selection at index 0.
                    history.ClearSelected();
                    history.SelectedIndex = 0;
                    Ui.Call(history, "OnClick", EventArgs.Empty);
                    Assert.Equal("first", line.Text);
                    // Double click sends the selected line; Enter and Execute selected do the
                    // same. None of them adds the line to the history again, so two items remain.
                    Ui.Call(history, "OnDoubleClick", EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => peer.Received == "first\r\nsecond\r\nfirst\r\n"), peer.Received);
                    history.SelectedIndex = 0;
                    Ui.Key(history, '\r');
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("first\r\nfirst\r\n")), peer.Received);
                    history.SelectedIndex = 0;
                    Get<ToolStripMenuItem>(form, "toolStripMenuItemExecuteSelected").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Received.EndsWith("first\r\nfirst\r\nfirst\r\n")), peer.Received);
                    Assert.Equal(2, history.Items.Count);

                    history.SelectedIndex = 0;
                    // Delete removes only the selected item.
                    Get<ToolStripMenuItem>(form, "toolStripMenuItemDelete").PerformClick();
                    Assert.Equal(new object[] { "second" }, history.Items.Cast<object>());

                    // List B is kept apart from A and starts empty. Clear all empties only the
                    // list shown, and "kept in b" goes into B after that.
                    Get<ToolStripButton>(form, "toolStripButtonHistoryB").PerformClick();
                    Assert.Empty(history.Items);
                    Ui.Type(line, "in b\r");
                    Get<ToolStripMenuItem>(form, "toolStripMenuItemClearAll").PerformClick();
                    Assert.Empty(history.Items);
                    Ui.Type(line, "kept in b\r");
                    Get<ToolStripButton>(form, "toolStripButtonHistoryA").PerformClick();
                    // Back on A, the earlier "second" is still there.
                    Assert.Equal(new object[] { "second" }, history.Items.Cast<object>());
                    Get<ToolStripButton>(form, "toolStripButtonHistoryB").PerformClick();
                    form.Close();

                    form = Ui.Start();
                    // After a restart, B is still the chosen list and still holds its line.
                    Assert.True(Get<ToolStripButton>(form, "toolStripButtonHistoryB").Checked);
                    Assert.Equal(new object[] { "kept in b" }, Get<ListBox>(form, "listBoxHistory").Items.Cast<object>());

                    // A session that never shows the history keeps it.
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    form.Close();
                    // This start is closed without the advanced options ever being opened.
                    Ui.Start().Close();
                    form = Ui.Start();
                    // B's line must have survived that start.
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    Assert.Equal(new object[] { "kept in b" }, Get<ListBox>(form, "listBoxHistory").Items.Cast<object>());
                }, Tcp(peer, "SendMode", 1));
        }

        [Fact]
        public void RepeatSelectedHistorySendsTheSelectionNTimesAndASecondClickStops()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    ListBox history = Get<ListBox>(form, "listBoxHistory");
                    Button start = Get<Button>(form, "buttonRepeatSelected");
                    // The two typed lines become history items 0 and 1 and are sent once each.
                    Ui.Type(Get<TextBox>(form, "textBoxSendLine"), "a\r");
                    Ui.Type(Get<TextBox>(form, "textBoxSendLine"), "b\r");
                    Assert.True(Ui.WaitFor(() => peer.Received == "a\r\nb\r\n"), peer.Received);
                    history.SetSelected(0, true);
                    history.SetSelected(1, true);
                    Get<NumericUpDown>(form, "numericUpDownHistoryRepeatCount").Value = 3;
                    Get<NumericUpDown>(form, "numericUpDownHistoryItemDelay").Value = 5;
                    // Both selected items, three times over with 5 ms between items, follow the
                    // two typed lines. The button reads Start again afterwards.
                    start.PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Received == "a\r\nb\r\n" + string.Concat(Enumerable.Repeat("a\r\nb\r\n", 3))), peer.Received);
                    Assert.Equal("Start", start.Text);

                    Get<NumericUpDown>(form, "numericUpDownHistoryRepeatCount").Value = 1000;
                    Get<NumericUpDown>(form, "numericUpDownHistoryItemDelay").Value = 20;
                    string stopText = null;
                    // A Windows Forms timer ticks on the UI thread. stopText is already "Stop"
                    // when PerformClick returns, so the repeat must process messages while it
                    // runs, which lets this tick click again and stop it after 300 ms.
                    Timer second = new Timer { Interval = 300 };
                    second.Tick += (s, e) => { second.Stop(); stopText = start.Text; start.PerformClick(); };
                    second.Start();
                    start.PerformClick();
                    Assert.Equal("Stop", stopText);
                    Assert.Equal("Start", start.Text);
                    Ui.Pump(200);
                    // Four "a" lines were already there. At least one more proves the second
                    // repeat ran, and at most 30 proves it stopped long before 1000 passes.
                    Assert.InRange(Regex.Matches(peer.Received, "a\r\n").Count, 5, 30);
                }, Tcp(peer, "SendMode", 1));
        }

        [Fact]
        public void CommandListLoadsAFileSendsItsLinesAndCopiesToHistory()
        {
            string path = File("commands.txt", "c1\nc2\n");
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    ListBox commands = Get<ListBox>(form, "listBoxCommands");
                    Ui.Answer(dialog => Ui.ChooseFile(dialog, path), form);
                    Get<Button>(form, "buttonLoadCommands").PerformClick();
                    // Each line of the chosen file becomes one command.
                    Assert.Equal(new object[] { "c1", "c2" }, commands.Items.Cast<object>());

                    commands.SelectedIndex = 1;
                    // A click copies the command into the send line and enables buttonCopyEntry.
                    Ui.Call(commands, "OnClick", EventArgs.Empty);
                    Assert.Equal("c2", Get<TextBox>(form, "textBoxSendLine").Text);
                    Assert.True(Get<Button>(form, "buttonCopyEntry").Enabled);
                    // Double click, Enter and Execute selected each send c2 once.
                    Ui.Call(commands, "OnDoubleClick", EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => peer.Received == "c2\r\n"), peer.Received);
                    Ui.Key(commands, '\r');
                    Assert.True(Ui.WaitFor(() => peer.Received == "c2\r\nc2\r\n"), peer.Received);
                    Get<ToolStripMenuItem>(form, "toolStripMenuItemExecuteSelectedCMD").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Received == "c2\r\nc2\r\nc2\r\n"), peer.Received);

                    // With the history cleared, Copy entry and Copy to history each add the
                    // selected c2, which gives two items.
                    Get<Button>(form, "buttonHistoryClearAll").PerformClick();
                    Get<Button>(form, "buttonCopyEntry").PerformClick();
                    Get<ToolStripMenuItem>(form, "toolStripMenuItemCopyToHistoryCMD").PerformClick();
                    Assert.Equal(new object[] { "c2", "c2" }, Get<ListBox>(form, "listBoxHistory").Items.Cast<object>());

                    Get<Button>(form, "buttonCommandClearAll").PerformClick();
                    Assert.Empty(commands.Items);
                    // Clearing the commands leaves nothing to copy, so buttonCopyEntry turns off.
                    Assert.False(Get<Button>(form, "buttonCopyEntry").Enabled);
                }, Tcp(peer, "SendMode", 1));
        }

        [Fact]
        public void TerminalMenuCopiesPastesCopiesAllAndClears()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                RichTextBox rt = Get<RichTextBox>(form, "rt");
                ContextMenuStrip menu = Get<ContextMenuStrip>(form, "contextMenuStripRTB");
                rt.Text = "abc def";
                // With "def" selected, a right mouse down must enable the first menu item before
                // Copy puts "def" on the clipboard.
                rt.Select(4, 3);
                Ui.Call(rt, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                Assert.True(menu.Items[0].Enabled);
                Get<ToolStripMenuItem>(form, "toolStripMenuItemCopy").PerformClick();
                Assert.Equal("def", Clipboard.GetText());

                Clipboard.SetText("xyz");
                // Paste adds the clipboard text at the end and does not replace the selected
                // "def": "abc def" becomes "abc defxyz".
                Get<ToolStripMenuItem>(form, "toolStripMenuItemPaste").PerformClick();
                Assert.Equal("abc defxyz", rt.Text);
                Get<ToolStripMenuItem>(form, "toolStripMenuItemCopyAll").PerformClick();
                Assert.Equal("abc defxyz", Clipboard.GetText());
                Get<ToolStripMenuItem>(form, "toolStripMenuItemClear").PerformClick();
                Assert.Equal("", rt.Text);
                Ui.Call(rt, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                // With rt emptied, the fifth menu item must be disabled.
                Assert.False(menu.Items[4].Enabled);
            });
        }

        [Fact]
        public void StatusBarShowsTheTypedCharAndTheLastLineSent()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                ToolStripStatusLabel typed = Get<ToolStripStatusLabel>(form, "tssl2");
                RichTextBox rt = Get<RichTextBox>(form, "rt");
                // Enter in rt after "AT\n" shows the key as CR with its hex code and records "AT"
                // as the last line.
                rt.AppendText("AT\n");
                Ui.Key(rt, '\r');
                Assert.Equal("'CR' = 0x0D", typed.Text);
                Assert.Equal("AT", Get<ToolStripStatusLabel>(form, "tsslLastString").Text);

                // The click turns capital letters on, so a typed 'a' is reported as 'A' = 0x41.
                Ui.Call(Get<CheckBox>(form, "checkBoxCapitalLetterOnly"), "OnClick", EventArgs.Empty);
                Ui.Key(Get<TextBox>(form, "textBoxSendLine"), 'a');
                Assert.Equal("'A' = 0x41", typed.Text);
            }, "SendMode", 1, "ComPort", "COM9");
        }

        [Fact]
        public void WindowAndSendLineSettingsSurviveARestart()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    // Bounds, both check boxes (each clicked once to flip its starting state), the
                    // advanced options and list C are changed, then the form is closed.
                    form.SetBounds(40, 50, 900, 700);
                    Ui.Call(Get<CheckBox>(form, "checkBoxClearAfterSend"), "OnClick", EventArgs.Empty);
                    Ui.Call(Get<CheckBox>(form, "checkBoxCapitalLetterOnly"), "OnClick", EventArgs.Empty);
                    Get<ToolStripButton>(form, "toolStripButtonShowAdvancedOptions").PerformClick();
                    Get<ToolStripButton>(form, "toolStripButtonHistoryC").PerformClick();
                    form.Close();

                    form = Ui.Start();
                    Assert.Equal(new System.Drawing.Rectangle(40, 50, 900, 700), form.Bounds);
                    Assert.False(Get<CheckBox>(form, "checkBoxClearAfterSend").Checked);
                    Assert.True(Get<CheckBox>(form, "checkBoxCapitalLetterOnly").Checked);
                    // After the restart, the advanced options show as the open second panel.
                    Assert.False(Get<SplitContainer>(form, "splitContainerRTBoxes").Panel2Collapsed);
                    Assert.True(Get<ToolStripButton>(form, "toolStripButtonHistoryC").Checked);
                    Ui.Type(Get<TextBox>(form, "textBoxSendLine"), "up\r");
                    // Capital letters stayed on, so "up" goes out as "UP\r\n".
                    Assert.True(Ui.WaitFor(() => peer.Received == "UP\r\n"), peer.Received);
                }, Tcp(peer, "SendMode", 1));
        }

        [Fact]
        public void WindowStoredOffTheScreenOpensAtTheDefaultPlaceAndSize()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Start();
                // Stored at left 1200 and top 850, the form is expected at 10,10 with 1024 by 768
                // instead.
                Assert.Equal(new System.Drawing.Rectangle(10, 10, 1024, 768), form.Bounds);
            }, "MainFormLeft", 1200, "MainFormTop", 850);
        }

        [Fact]
        public void TerminalKeepsAtMostTheBufferLines()
        {
            using (TcpPeer peer = new TcpPeer())
                Ui.Run(() =>
                {
                    MainForm form = Ui.Start();
                    RichTextBox rt = Get<RichTextBox>(form, "rt");
                    Get<ToolStripButton>(form, "tsbOpen").PerformClick();
                    Assert.True(Ui.WaitFor(() => peer.Connections == 1));
                    for (int i = 1; i <= 5; i++)
                    {
                        peer.Send("line" + i + "\n");
                        // WaitFor's result is used before the loop moves on, so the shared i still
                        // names the line just sent.
                        Assert.True(Ui.WaitFor(() => rt.Text.Contains("line" + i)), rt.Text);
                    }
                    // Empty lines are dropped before counting. With LineBufferCount 3 and five
                    // lines sent, the oldest are gone, line2 among them, and line5 is last.
                    string[] lines = rt.Lines.Where(l => l.Length > 0).ToArray();
                    Assert.True(lines.Length <= 3 && !rt.Text.Contains("line2"), rt.Text);
                    Assert.Equal("line5", lines.Last());
                }, Tcp(peer, "LineBufferCount", 3));
        }
    }
}
