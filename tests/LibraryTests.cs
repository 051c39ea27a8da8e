/*
 * Checks two controls from Raylib.UI.Controls. IpTextBox is shown on a form inside Ui.Run and fed
 * keys and text through its inner boxes tb0 to tb2. MACAddress is parsed, printed and looked up
 * with no window. The IpTextBox test runs as one sequence, so each step starts from what the steps
 * before it left.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Raylib.UI.Controls;
using Xunit;

namespace Terminal.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IpTextBoxTakesDigitsMovesOnAndLimitsTo255()
        {
            Ui.Run(() =>
            {
                Form form = new Form();
                IpTextBox ip = new IpTextBox();
                form.Controls.Add(ip);
                form.Show();
                TextBox tb0 = Ui.Get<TextBox>(ip, "tb0"), tb1 = Ui.Get<TextBox>(ip, "tb1"), tb2 = Ui.Get<TextBox>(ip, "tb2");

                // A letter comes back with KeyChar '\0', so it is dropped, while a digit passes
                // unchanged.
                Assert.Equal('\0', Ui.Key(tb0, 'a').KeyChar);
                Assert.Equal('7', Ui.Key(tb0, '7').KeyChar);

                // With "19" already there, a third digit fills the part and focus must move on to
                // tb1.
                tb0.Text = "19";
                tb0.Focus();
                Ui.Key(tb0, '2');
                Assert.True(Ui.WaitFor(() => tb1.Focused), "a third digit moves on");

                // tb1 is still empty, so Left is at its start.
                Ui.Call(tb1, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.True(Ui.WaitFor(() => tb0.Focused), "Left at the start moves back");

                string shown = null;
                Func<bool> answered = Ui.Answer(box => { shown = Ui.MessageText(box); box.Close(); }, form);
                tb1.Text = "300";
                Assert.True(answered());
                Assert.Contains("300 is out of range!", shown);
                Assert.Equal("255", tb1.Text);

                answered = Ui.Answer(box => { shown = Ui.MessageText(box); box.Close(); }, form);
                // Set text that is no number is handled like a value over 255.
                tb2.Text = "1x";
                Assert.True(answered(), "pasted text that is no number is out of range");
                Assert.Contains("1x is out of range!", shown);
                Assert.Equal("255", tb2.Text);

                // Only four dotted parts are taken, so "1.2.3" changes nothing. In "300.x.7.8" the
                // two bad parts keep 10 and 0.
                ip.Text = "10.0.0.1";
                Assert.Equal("10.0.0.1", ip.Text);
                ip.Text = "1.2.3";
                Assert.Equal("10.0.0.1", ip.Text);
                ip.Text = "300.x.7.8";
                Assert.Equal("10.0.7.8", ip.Text);
            });
        }

        [Fact]
        public void MacAddressParsesPrintsAndFindsItsVendor()
        {
            // Colon or dash separators, in either case, give the same bytes.
            MACAddress colon = new MACAddress("00:1a:2B:3c:4D:5e");
            Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, colon.Address);
            Assert.Equal("00:1A:2B:3C:4D:5E", colon.ToString());
            Assert.Equal("00-1A-2B-3C-4D-5E", colon.ToString('-'));
            Assert.Equal(colon.Address, new MACAddress("00-1A-2B-3C-4D-5E").Address);
            Assert.Equal(new byte[6], new MACAddress("001A2B3C4D5E").Address);
            Assert.Equal("FF:FF:FF:FF:FF:FF", MACAddress.BroadcastAddress.ToString());

            string list = "<Vendors>" +
                "<Entry><MAC>00-1A-2A</MAC><Vendor>Other</Vendor></Entry>" +
                "<Entry><MAC>00-1A-2B</MAC><Vendor>Acme Devices</Vendor></Entry></Vendors>";
            // Each lookup needs a fresh reader. 00-1A-2B matches only the second entry; the
            // broadcast address matches none.
            Assert.Equal("Acme Devices", MACAddress.GetVender(new XmlTextReader(new StringReader(list)), colon));
            Assert.Equal("", MACAddress.GetVender(new XmlTextReader(new StringReader(list)), MACAddress.BroadcastAddress));
        }
    }
}
