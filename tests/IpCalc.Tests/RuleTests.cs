/*
 * Checks the calculator's address rules and the error paths of its forms. The IPv4 and IPv6
 * segment, mask, wildcard and line-scanning tests call static helpers directly. The merge,
 * segment-grid, simulate and file-search tests open real forms through Ui. They set a named
 * control's text and read the result from another control at once, so each change handler must
 * finish before the assertion. Dialogs and message boxes are handled by Ui timers, which must be
 * started before the call that shows them. File tests build a random temporary folder and delete
 * it at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonClass;
using IpCalc.Properties;
using Xunit;

namespace IpCalc.Tests
{
    /// <summary>
    /// The rules and error paths the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void CSSeg_ClearsHostBitsAndKeepsTheEdgesOfTheAddressSpace()
        {
            // Prefix 20 keeps the top 4 bits of the third octet. Mask 240 is 11110000, and 1 AND
            // 240 is 0, so the network is 192.168.0.0. The wildcard is the inverted mask,
            // 0.0.15.255. The broadcast is network OR wildcard, 192.168.15.255.
            CSSeg seg = new CSSeg("192.168.1.10", "20");
            Assert.Equal(new[] { "192.168.0.0", "255.255.240.0", "0.0.15.255", "192.168.15.255" }, new[] { seg.Addr, seg.Subnet, seg.WildCard, seg.BroadCast });

            // Prefix 0 clears every address bit, so the network and mask are all zeros and the
            // wildcard and broadcast are all ones.
            CSSeg all = new CSSeg("10.1.2.3", 0);
            Assert.Equal(new[] { "0.0.0.0", "0.0.0.0", "255.255.255.255", "255.255.255.255" }, new[] { all.Addr, all.Subnet, all.WildCard, all.BroadCast });

            // A /32 at the top address is a single address, so Min equals Max.
            CSSeg last = new CSSeg("255.255.255.255", 32);
            Assert.Equal(last.Min, last.Max);
            // Max is 4294967295, and adding 1 must reach 2^32 without wrapping to zero.
            Assert.Equal(4294967296L, last.Max + 1);
        }

        /// <summary>
        /// Addresses need exactly four decimal octets in 0..255, and the length must be a whole
        /// number in 0..32; a dotted mask is refused as a length.
        /// </summary>
        [Theory]
        [InlineData("10.0.0.1", "24", true)]
        [InlineData("0.0.0.0", "0", true)]
        [InlineData("10.0.0.256", "24", false)]
        [InlineData("10.0.0", "24", false)]
        [InlineData("10.0.0.1.5", "24", false)]
        [InlineData("10.0.0.1", "33", false)]
        [InlineData("10.0.0.1", "-1", false)]
        [InlineData("10.0.0.1", "", false)]
        [InlineData("10.0.0.1", "255.255.255.0", false)]
        [InlineData("a.b.c.d", "8", false)]
        public void CSSeg_CheckIP_TakesDottedQuadsAndWholePrefixes(string addr, string len, bool valid)
        {
            Assert.Equal(valid, CSSeg.CheckIP(addr, len));
        }

        [Theory]
        [InlineData("255.255.240.0", "20", null)]
        [InlineData("0.0.0.0", "0", "32")]
        [InlineData("255.255.255.255", "32", "0")]
        [InlineData("0.0.15.255", null, "20")]
        [InlineData("255.0.255.0", null, null)]
        [InlineData("255.255.255.256", null, null)]
        [InlineData("24", null, null)]
        public void CCF_ReadsOnlyContiguousMasksAndWildcards(string text, string asMask, string asWild)
        {
            Assert.Equal(asMask, CCF.GetPrefix(text));
            Assert.Equal(asWild, CCF.GetPrefixFromWild(text));
        }

        [Fact]
        public void COM_ReadsTheNotationItIsGiven()
        {
            // With no slash the address is taken as a single host, /32.
            Assert.Equal(32, COM.GetCSSegIPv4("10.0.0.1").Len);
            // The second argument picks the notation. With 1, the part after the slash must be a
            // mask: a wildcard gives null, and mode 0 refuses the mask.
            Assert.Equal(24, COM.GetCSSegIPv4("10.0.0.1/255.255.255.0", 1).Len);
            Assert.Null(COM.GetCSSegIPv4("10.0.0.1/0.0.0.255", 1));
            Assert.Null(COM.GetCSSegIPv4("10.0.0.1/255.255.255.0", 0));
            // Prefixes past 32 have no mask, so null comes back.
            Assert.Null(COM.GetSubnetFromPrefix(33));
            // An IPv6 address with no prefix becomes /128, and IPv4 text is not read as IPv6.
            Assert.Equal(128, COM.GetCSSegIPv6("::1").Prefix);
            Assert.Null(COM.GetCSSegIPv6("10.0.0.1/8"));
        }

        [Fact]
        public void CCF_FindsAddressesInALine()
        {
            // Each found segment is written as network/length so that whole lists compare as
            // strings.
            string[] Found(string line) => CCF.GetIPListInLine(line).Select(c => $"{c.Addr}/{c.Len}").ToArray();
            Assert.Equal(new[] { "10.1.1.0/24" }, Found(" ip address 10.1.1.1 255.255.255.0"));
            Assert.Equal(new[] { "10.0.0.0/8", "192.168.1.1/32" }, Found("route 10.0.0.0/8 via 192.168.1.1"));
            Assert.Equal(new[] { "10.0.0.1/32", "10.0.0.2/32" }, Found("10.0.0.1 10.0.0.2"));
            // An octet of 300, five dotted parts and prefix 40 all yield nothing.
            Assert.Empty(Found("300.1.1.1 1.2.3.4.5 10.0.0.1/40"));
            Assert.False(CCF.CheckIsIncludingIP("version 1.2.3"));
            // CRLF, LF and CR all split lines, and each line is trimmed. The final newline leaves
            // a trailing empty line.
            Assert.Equal(new[] { "a", "b", "c", "d", "" }, CCF.GetLinesFromText("a\r\n b \nc\rd\n"));
        }

        [Fact]
        public void CsIPv6seg_WritesFullAndShortForms()
        {
            // FullAddr pads all eight groups to four lowercase hex digits. ShortAddr drops leading
            // zeros and collapses only the first zero run (groups 3–4), not the equal run at
            // groups 6–7. With /48, ShortNetwork keeps 2001:db8:0 and zeros the rest. LastAddr
            // sets the remaining 80 bits to ones.
            CsIPv6seg seg = new CsIPv6seg("2001:DB8:0:0:1:0:0:1", "48");
            Assert.Equal("2001:0db8:0000:0000:0001:0000:0000:0001", seg.FullAddr);
            Assert.Equal("2001:db8::1:0:0:1", seg.ShortAddr);
            Assert.Equal("2001:db8::", seg.ShortNetwork);
            Assert.Equal("2001:0db8:0000:ffff:ffff:ffff:ffff:ffff", seg.LastAddr);
            // With no zero group, no "::" is written.
            Assert.Equal("2001:db8:0:1:1:1:1:1", new CsIPv6seg("2001:db8:0:1:1:1:1:1", 64).ShortAddr);
            CsIPv6seg all = new CsIPv6seg("::", 0);
            Assert.Equal("::", all.ShortAddr);
            Assert.Equal("ffff:ffff:ffff:ffff:ffff:ffff:ffff:ffff", all.LastAddr);
            // The binary address after the last /0 address is 2^128, which takes 129 binary
            // digits.
            Assert.Equal(129, all.NextBinAddr.Length);
        }

        /// <summary>
        /// At most one "::" is allowed, and there must be eight groups unless "::" fills the gap.
        /// Each group has at most four hex digits, and the prefix must be a whole number in 0..128.
        /// "::" may stand for a single zero group, as in 1:2:3:4:5:6:7::.
        /// </summary>
        [Theory]
        [InlineData("2001:db8::1", "64", true)]
        [InlineData("::1", "128", true)]
        [InlineData("1:2:3:4:5:6:7::", "0", true)]
        [InlineData("1.2.3.4", "32", false)]
        [InlineData("1::2::3", "64", false)]
        [InlineData("12:30:45", "64", false)]
        [InlineData("1:2:3:4:5:6:7:8:9", "64", false)]
        [InlineData("2001:db8::g", "64", false)]
        [InlineData("2001:db8::12345", "64", false)]
        [InlineData("2001:db8::1", "129", false)]
        [InlineData("2001:db8::1", "x", false)]
        public void CsIPv6seg_CheckIP_TakesIPv6AddressesAndPrefixesUpTo128(string addr, string prefix, bool valid)
        {
            Assert.Equal(valid, CsIPv6seg.CheckIP(addr, prefix));
        }

        [Fact]
        public void CsIPv6seg_ComparesRanges()
        {
            CsIPv6seg wide = new CsIPv6seg("2001:db8::", 32);
            CsIPv6seg narrow = new CsIPv6seg("2001:db8:1::", 48);
            // IsInRange is true when the argument lies inside the receiver: the /32 holds the /48,
            // but not the other way round.
            Assert.True(wide.IsInRange(narrow));
            Assert.False(narrow.IsInRange(wide));
            Assert.True(wide.IsLower(narrow));
            // NextBinAddr of a /64 is the first address of the next /64.
            Assert.Equal(new CsIPv6seg("2001:db8:0:1::", 64).MinBinAddr, new CsIPv6seg("2001:db8::", 64).NextBinAddr);
            List<CsIPv6seg> list = new List<CsIPv6seg> { narrow, new CsIPv6seg("fe80::", 10), wide };
            // The list is sorted in place by address, so the /32 comes first and the fe80 block
            // last.
            list.OrderWithv6Addr();
            Assert.Equal(new[] { "2001:db8::", "2001:db8:1::", "fe80::" }, list.Select(c => c.ShortNetwork));
        }

        [Fact]
        public void CCF_FindsIPv6AddressesButNotTimes()
        {
            // The time 12:30:45 is skipped. 2001:db8::5/64 is reduced to its network, and a bare
            // fe80::1 gets /128.
            Assert.Equal(new[] { "2001:db8::/64", "fe80::1/128" },
                CCF.GetIPv6ListInLine("12:30:45 login from 2001:db8::5/64 and fe80::1").Select(c => $"{c.ShortNetwork}/{c.Prefix}"));
            Assert.False(CCF.CheckIsIncludingIPv6("no address: here"));
        }

        [Fact]
        public void Hints_DoNotReadAsValidInput()
        {
            // Each hint is paired with the notation mode of its box. At least one of its lines
            // must fail to parse, so a hint left in place is not read as data.
            foreach (var hint in new[] { (Resources.Hint0, 0), (Resources.Hint1, 1), (Resources.Hint2, 2), (Resources.FileSearchHint0, 0) })
                Assert.Contains(CCF.GetLinesFromText(hint.Item1), c => COM.GetCSSegIPv4(c, hint.Item2) == null);
            foreach (string hint in new[] { Resources.Hint3, Resources.FileSearchHint1 })
                Assert.Contains(CCF.GetLinesFromText(hint), c => COM.GetCSSegIPv6(c) == null);
        }

        [Theory]
        [InlineData("10.0.1.0/24\n10.0.2.0/24", "10.0.1.0/24\r\n10.0.2.0/24")]
        [InlineData("10.0.5.0/24\n10.0.0.0/16\n10.0.0.0/16", "10.0.0.0/16")]
        [InlineData("10.0.0.192/26\n10.0.0.0/26\n10.0.0.128/26\n10.0.0.64/26", "10.0.0.0/24")]
        [InlineData("255.255.255.255/32\n255.255.255.254/32", "255.255.255.254/31")]
        public void MaskTab_MergesOnlyAlignedNeighbours(string input, string result)
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "MaskTab");
                Ui.Get<RichTextBox>(fm, "RichInput").Text = input;
                Assert.Equal(result, Ui.Get<RichTextBox>(fm, "RichResult").Text);
            }
        }

        [Fact]
        public void MaskTab_IPv6KeepsUnalignedNeighboursApart()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                // The /64s inside the /32 are absorbed. Without the /32, :1 is odd and not a /63
                // boundary, so the two /64s stay apart in sorted order.
                Ui.Get<RadioButton>(fm, "RadioIPv6").Checked = true;
                Ui.Get<RichTextBox>(fm, "RichInput").Text = "2001:db8:0:2::/64\n2001:db8:0:1::/64\n2001:db8::/32";
                Assert.Equal("2001:db8::/32", Ui.Get<RichTextBox>(fm, "RichResult").Text);
                Ui.Get<RichTextBox>(fm, "RichInput").Text = "2001:db8:0:2::/64\n2001:db8:0:1::/64";
                Assert.Equal("2001:db8:0:1::/64\r\n2001:db8:0:2::/64", Ui.Get<RichTextBox>(fm, "RichResult").Text);
            }
        }

        [Theory]
        [InlineData(0, "-1", false)]
        [InlineData(0, "many", false)]
        [InlineData(1, "x", false)]
        [InlineData(2, "-2", false)]
        [InlineData(1, "32", true)]
        [InlineData(2, "0", true)]
        [InlineData(0, "", true)]
        public void SegmentTab_ValidatesEachColumn(int column, string text, bool accepted)
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "SegmentTab");
                DataGridView grid = Ui.Get<DataGridView>(fm, "SegDGV");
                // Typing "1" into a new row creates its bound item. The row is then found again by
                // that item instead of by a stored index.
                ItemsSeg item = Ui.AddRow(grid, "1");
                // The counter starts only after the row exists, so only the edit under test is
                // counted.
                var messages = Ui.CloseMessages();
                Assert.Equal(accepted, Ui.EditCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(c => c.DataBoundItem == item).Index, column, text));
                Assert.Equal(accepted ? 0 : 1, messages());
                grid.CancelEdit();
            }
        }

        [Fact]
        public void SegmentTab_EnterPressesSimulateFromTheTabStrip()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "SegmentTab");
                // DoEvents lets the focus move to the tab strip before the key is sent.
                Ui.Get<TabControl>(fm, "tabControl").Focus();
                Application.DoEvents();
                bool shown = false;
                // The watcher is started before the key, because the simulate form blocks until
                // the watcher closes it.
                Ui.WhenShown<FmSimulate>(fs => { shown = true; fs.Close(); });
                // Enter goes through the form's non-public ProcessDialogKey, the path a real key
                // press takes.
                typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { Keys.Enter });
                Assert.True(shown);
            }
        }

        [Fact]
        public void Simulate_StartAddressAndLimits()
        {
            // One /25 block, zero /26 blocks, and a row with only Hosts 0; the last two rows add
            // nothing to the plan. The host callback is null.
            BindingList<ItemsSeg> segs = new BindingList<ItemsSeg> { new ItemsSeg { Prefix = "25", Segs = "1" }, new ItemsSeg { Prefix = "26", Segs = "0" }, new ItemsSeg { Hosts = "0" } };
            using (FmSimulate fs = new FmSimulate(segs, null))
            {
                TextBox start = Ui.Get<TextBox>(fs, "TextStart");
                ListBox plan = Ui.Get<ListBox>(fs, "ListPlan");
                // The start box is red before the form is shown or any text is typed.
                Assert.Equal(Color.Red, start.BackColor);
                fs.Show();
                Assert.False(Ui.Get<Button>(fs, "BtnUpdate").Enabled);

                start.Text = "10.0.0.77";
                Assert.Equal(new[] { "10.0.0.0/25" }, plan.Items.Cast<string>());
                // An invalid octet turns the box LightCyan and empties the plan.
                start.Text = "10.0.0.300";
                Assert.Equal(Color.LightCyan, start.BackColor);
                Assert.Empty(plan.Items);
                // The last /25 of the address space fits exactly.
                start.Text = "255.255.255.128";
                Assert.Equal(new[] { "255.255.255.128/25" }, plan.Items.Cast<string>());
                segs[0].Segs = "2";
                start.Text = "255.255.255.0";
                Assert.Equal(2, plan.Items.Count);
                // From .128, the second block would pass the top of the address space, so no plan
                // is shown at all.
                start.Text = "255.255.255.128";
                Assert.Empty(plan.Items);
            }
        }

        [Fact]
        public void Simulate_StaysOpenWhenTheHostRefuses()
        {
            int calls = 0;
            BindingList<ItemsSeg> segs = new BindingList<ItemsSeg> { new ItemsSeg { Prefix = "30", Segs = "1" } };
            // The host callback counts its calls and refuses every set of blocks.
            using (FmSimulate fs = new FmSimulate(segs, blocks => { calls++; return false; }))
            {
                fs.Show();
                Ui.Get<TextBox>(fs, "TextStart").Text = "10.0.0.1";
                // After one refused update, Updated stays false and the form stays open.
                Ui.Get<Button>(fs, "BtnUpdate").PerformClick();
                Assert.Equal(1, calls);
                Assert.False(fs.Updated);
                Assert.True(fs.Visible);
            }
        }

        [Fact]
        public void FileSearch_IPv6ModesAndTheNoFileMessage()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string empty = Directory.CreateDirectory(Path.Combine(folder, "empty")).FullName;
            // One line lies inside 2001:db8::/32, one /16 contains it, and the fe80 address
            // matches neither; the trailing time must not be read as an address.
            File.WriteAllText(Path.Combine(folder, "a.txt"), "inside 2001:db8:1::1\nwider 2001::/16\nother fe80::1 at 12:30:45\n");
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Get<RadioButton>(fm, "RadioIPv6File").Checked = true;
                DtIpCalc dc = Ui.Data(fm);
                SearchIPv6 search = new SearchIPv6(dc);
                dc.RichTargetNet.Text = "2001:db8::/32";
                // Each search returns OrgNetwork, the match in short form with its prefix.
                string[] Found(int mode) { search.Run(mode, folder); return search.Result.Select(c => c.OrgNetwork).ToArray(); }
                // Mode 0 finds addresses inside the target, mode 1 finds networks that contain it,
                // and mode 2 finds both, in file order.
                Assert.Equal(new[] { "2001:db8:1::1/128" }, Found(0));
                Assert.Equal(new[] { "2001::/16" }, Found(1));
                Assert.Equal(new[] { "2001:db8:1::1/128", "2001::/16" }, Found(2));

                // A folder with no files returns the NoFileError code. Msg shows one box for that
                // code and none for 0.
                Assert.Equal(CEF.NoFileError, search.Run(0, empty));
                var messages = Ui.CloseMessages();
                BsResource.Msg(CEF.NoFileError);
                BsResource.Msg(0);
                Assert.Equal(1, messages());
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FileSearch_InvalidTargetsShowAMessageOnSearch()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "FileTab");
                // The hint shows with LF line ends, because RichTextBox stores CRLF as LF.
                Assert.Equal(Resources.FileSearchHint0.Replace("\r\n", "\n"), Ui.Data(fm).RichTargetNet.Text);
                var messages = Ui.CloseMessages();
                Ui.Get<Button>(fm, "BtnSearch").PerformClick();
                Assert.Equal(1, messages());
            }
        }

        [Fact]
        public void FileSearch_CancelAndFailure()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // 40,000 lines in each of three files keep the search running long enough for the
            // progress dialog to appear and be cancelled.
            string lines = string.Concat(Enumerable.Repeat("host 10.1.2.3 and 192.168.1.1/24\n", 40000));
            for (int i = 0; i < 3; i++)
                File.WriteAllText(Path.Combine(folder, $"{i}.txt"), lines);
            using (FmIPcalc fm = Ui.Open())
            {
                DtIpCalc dc = Ui.Data(fm);
                SearchIPv4 search = new SearchIPv4(dc);
                dc.RichTargetNet.Text = "10.0.0.0/8";
                Ui.WhenShown<FmProgress>(progress => Ui.Get<Button>(progress, "BtnCancel").PerformClick());
                // A cancelled search returns 0 and leaves Result null.
                Assert.Equal(0, search.Run(0, folder));
                Assert.Null(search.Result);

                // The Unix ln tool makes link.txt a symbolic link to a missing file. Reading it
                // then fails the search with Msg_FailSearch.
                Process.Start("ln", $"-s {Path.Combine(folder, "missing")} {Path.Combine(folder, "link.txt")}").WaitForExit();
                Assert.Equal(CEF.Msg_FailSearch, search.Run(0, folder));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Extensions_EdgeCases()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => "abc".SplitWithNum(0));
            Assert.Empty("".SplitWithNum(2));
            // Incrementing the trailing number can add a digit. Going below zero gives a00 and
            // keeps the width, and text without digits is unchanged.
            Assert.Equal("a100", "a99".Increment(1));
            Assert.Equal("a00", "a05".Increment(-9));
            Assert.Equal("abc", "abc".Increment(1));
            Assert.Equal("", "123".TrimInt());
            // Text already wider than the width comes back unchanged.
            Assert.Equal("ab  ", "ab".PadRightB(4));
            Assert.Equal("あいう", "あいう".PadRightB(2));
            // Null text counts no characters and parses to the given default.
            Assert.Equal(0, ((string)null).CountChar('a'));
            Assert.Equal(5, ((string)null).ParseEx(5));
        }
    }
}
