/*
 * xUnit tests for the main window, one per feature: the tab layout, the IPv4, Segment, IPv6 and
 * Mask tabs, the segment plan dialog, file search with Excel export, keyboard handling and the
 * public helpers. Each test sets control text or clicks buttons, then checks the shown text,
 * background colors and tooltips, so the expected strings fix both the calculations and their
 * formatting. Tests that close the main window on purpose do not wrap it in using.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using CommonClass;
using IpCalc.Properties;
using Xunit;

namespace IpCalc.Tests
{
    /// <summary>
    /// One test for each job the program offers, through the main window as Program starts it.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_LaysOutFiveTitledTabsWithNothingOverlapping()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                TabControl tabs = Ui.Get<TabControl>(fm, "tabControl");
                // The tab titles must appear in this order.
                Assert.Equal(new[] { "IPv4", "Segment", "IPv6", "Mask", "File search" }, tabs.TabPages.Cast<TabPage>().Select(c => c.Text));
                foreach (TabPage page in tabs.TabPages)
                {
                    Ui.Tab(fm, page.Name);
                    // The page and each of its direct children act as parents, so only two levels
                    // below the page are checked.
                    foreach (Control parent in new[] { page }.Concat(page.Controls.Cast<Control>()))
                    {
                        List<Control> shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                        // && binds tighter than ||, so the LabelResult exemption applies only to
                        // labels, and that label alone may be empty.
                        Assert.All(shown.Where(c => c is ButtonBase || c is GroupBox || c is Label && c.Name != "LabelResult"), c => Assert.NotEmpty(c.Text));
                        // Bounds go through screen coordinates into page coordinates, so a control
                        // inside a group box is checked against the page, not against the box.
                        Assert.All(shown, c => Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), c.Name));
                        // Only siblings are compared, and touching edges pass, because
                        // IntersectsWith needs a shared area.
                        foreach (Control a in shown)
                            Assert.DoesNotContain(shown, b => b != a && a.Bounds.IntersectsWith(b.Bounds));
                    }
                }
            }
        }

        [Fact]
        public void IPv4Tab_ShowsTheNetworkForEachNotation()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                TextBox input = Ui.Get<TextBox>(fm, "TextInputBox");
                string[] Result() => new[] { "TextNetwork", "TextPrefix", "TextSubnet", "TextWild", "TextBroad" }.Select(c => Ui.Get<TextBox>(fm, c).Text).ToArray();
                string[] expected = { "192.168.1.0", "24", "255.255.255.0", "0.0.0.255", "192.168.1.255" };
                // Prefix, mask and wildcard notation of the same network must give the same
                // results.
                foreach (string text in new[] { "192.168.1.10/24", "192.168.1.10/255.255.255.0", "192.168.1.10/0.0.0.255" })
                {
                    input.Text = text;
                    Assert.Equal(expected, Result());
                    Assert.Equal(Color.White, input.BackColor);
                }

                // An out-of-range prefix marks the box LightCyan and leaves the previous results,
                // which is why this step follows a valid input.
                input.Text = "192.168.1.10/33";
                Assert.Equal(Color.LightCyan, input.BackColor);
                Assert.Equal(expected, Result());
                Assert.Equal(Resources.Hint, Ui.Data(fm).toolTip.GetToolTip(input));

                // Clearing the box empties every result and restores white.
                input.Text = "";
                Assert.All(Result(), c => Assert.Empty(c));
                Assert.Equal(Color.White, input.BackColor);
                Assert.Equal(Resources.Msg_PleaseInput, Ui.Data(fm).toolTip.GetToolTip(input));
            }
        }

        [Fact]
        public void SegmentTab_RecomputesTheSummaryOnEditAndRemoval()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "SegmentTab");
                DtIpCalc dc = Ui.Data(fm);
                DataGridView grid = Ui.Get<DataGridView>(fm, "SegDGV");
                ItemsSeg hosts = Ui.AddRow(grid, "100");
                Ui.AddRow(grid, null, "26");
                // Nodes 192 is 128 for the 100-host row plus 64 for the /26 row, and Remains is
                // Total minus Nodes: 256 - 192 = 64.
                Assert.Equal("/24 segment x 1    /24 segment x 1", dc.TextSimulateResult.Text);
                Assert.Equal("Total = 256,  Nodes = 192,  Remains = 64", dc.LabelSimulateResult.Text);

                Ui.AddRow(grid, null, "24", "2");
                // Two more /24s add 512 nodes, giving 704 of 1024 and leaving 320.
                Assert.Equal("/24 segment x 3    /22 segment x 1", dc.TextSimulateResult.Text);
                Assert.Equal("Total = 1024,  Nodes = 704,  Remains = 320", dc.LabelSimulateResult.Text);

                // Removing the 100-host row takes its 128 nodes away, leaving 576, while the total
                // stays 1024.
                dc.BindList.Remove(hosts);
                Assert.Equal("/24 segment x 3    /22 segment x 1", dc.TextSimulateResult.Text);
                Assert.Equal("Total = 1024,  Nodes = 576,  Remains = 448", dc.LabelSimulateResult.Text);

                var messages = Ui.CloseMessages();
                // A prefix of 33 is refused with exactly one message and the cell stays in edit
                // mode; CancelEdit drops the value before the next step.
                Assert.False(Ui.EditCell(grid, 0, 1, "33"));
                Assert.Equal(1, messages());
                Assert.True(grid.IsCurrentCellInEditMode);
                grid.CancelEdit();

                // Enter and Esc map to Simulate and Clear only while the Segment tab is shown; on
                // IpTab both are null.
                Assert.Same(fm.AcceptButton, Ui.Get<Button>(fm, "BtnSimulate"));
                Assert.Same(fm.CancelButton, Ui.Get<Button>(fm, "BtnClear"));
                Ui.Get<Button>(fm, "BtnClear").PerformClick();
                Assert.Empty(dc.BindList);
                Assert.Equal("", dc.TextSimulateResult.Text);
                Ui.Tab(fm, "IpTab");
                Assert.Null(fm.AcceptButton);
                Assert.Null(fm.CancelButton);
            }
        }

        [Fact]
        public void Simulate_HandsThePlanToTheHostAndClosesBothWindows()
        {
            List<string> handed = null;
            // The host function records what it receives and accepts it by returning true.
            FmIPcalc fm = Ui.Open(blocks => { handed = blocks; return true; });
            Ui.Tab(fm, "SegmentTab");
            DataGridView grid = Ui.Get<DataGridView>(fm, "SegDGV");
            Ui.AddRow(grid, "100", null, "2");
            Ui.AddRow(grid, null, "26");
            FmSimulate dialog = null;
            Ui.WhenShown<FmSimulate>(fs =>
            {
                dialog = fs;
                Ui.Get<TextBox>(fs, "TextStart").Text = "10.0.0.0";
                Ui.Get<Button>(fs, "BtnUpdate").PerformClick();
            });

            Ui.Get<Button>(fm, "BtnSimulate").PerformClick();

            Assert.Equal(new[] { "10.0.0.0/25", "10.0.0.128/25", "10.0.1.0/26" }, handed);
            Assert.True(dialog.Updated);
            // An accepted plan closes the main window as well, so fm is not wrapped in using.
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void IPv6Tab_ShowsEveryForm()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                TextBox input = Ui.Get<TextBox>(fm, "TextIPv6Input");
                string[] Result() => new[] { "TextIPv6Full", "TextIPv6Short", "TextIPv6Network", "TextIPv6Prefix", "TextIPv6Last" }.Select(c => Ui.Get<TextBox>(fm, c).Text).ToArray();
                // Last keeps the first 64 bits and sets the other 64 to ones.
                string[] expected = { "2001:0db8:0000:0000:0000:0000:0000:0001", "2001:db8::1", "2001:0db8:0000:0000:0000:0000:0000:0000", "64", "2001:0db8:0000:0000:ffff:ffff:ffff:ffff" };

                input.Text = "2001:db8::1/64";
                Assert.Equal(expected, Result());

                // IPv4 text is rejected on this tab, and, as on the IPv4 tab, the earlier results
                // remain.
                input.Text = "192.168.1.10/24";
                Assert.Equal(Color.LightCyan, input.BackColor);
                Assert.Equal(expected, Result());

                input.Text = "";
                Assert.All(Result(), c => Assert.Empty(c));
                Assert.Equal(Color.White, input.BackColor);
            }
        }

        [Fact]
        public void MaskTab_MergesAndConvertsBetweenNotations()
        {
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "MaskTab");
                RichTextBox input = Ui.Get<RichTextBox>(fm, "RichInput");
                RichTextBox result = Ui.Get<RichTextBox>(fm, "RichResult");
                // RichTextBox keeps line breaks as \n, so the CRLF hint is converted before
                // comparing; grey marks it as a hint.
                Assert.Equal(Resources.Hint0.Replace("\r\n", "\n"), input.Text);
                Assert.Equal(Color.Gray, input.ForeColor);

                input.Focus();
                Application.DoEvents();
                // The two /24s are adjacent and merge into a /23; the /25 lies inside the first
                // one and the duplicate adds nothing.
                input.Text = "10.0.0.0/24\n10.0.1.0/24\n10.0.0.128/25\n10.0.0.0/24";
                Assert.Equal("10.0.0.0/23", result.Text);

                Ui.Get<RadioButton>(fm, "RadioSubnet").Checked = true;
                // Switching to mask notation rewrites the input lines themselves and leaves a
                // trailing newline.
                Assert.Equal("10.0.0.0/255.255.255.0\n10.0.1.0/255.255.255.0\n10.0.0.128/255.255.255.128\n10.0.0.0/255.255.255.0\n", input.Text);
                Assert.Equal("10.0.0.0 255.255.254.0", result.Text);
                Ui.Get<RadioButton>(fm, "RadioWild").Checked = true;
                Assert.Equal("10.0.0.0 0.0.1.255", result.Text);

                // One unparsable line marks the whole input and empties the result, unlike the
                // IPv4 tab, which keeps its results.
                input.Text = "10.0.0.0/0.0.0.255\nnot a network";
                Assert.Equal(Color.LightCyan, input.BackColor);
                Assert.Equal("", result.Text);

                Ui.Get<RadioButton>(fm, "RadioIPv6").Checked = true;
                // Mask notation has no IPv6 form, so its radio button is disabled.
                Assert.False(Ui.Get<RadioButton>(fm, "RadioSubnet").Enabled);
                input.Text = "2001:db8::/64\n2001:db8:0:1::/64\n2001:db8::1/128";
                // The two /64s are adjacent and merge into a /63; the /128 lies inside the first
                // one.
                Assert.Equal("2001:db8::/63", result.Text);
            }
        }

        [Fact]
        public void FileSearch_FindsLinesInEachModeAndExports()
        {
            // A new folder with a random name keeps runs apart and lets Directory.Delete remove
            // everything at the end.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "host 10.1.2.3\nnothing here\nroute 0.0.0.0/0\n");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "ip address 10.9.0.1 255.255.0.0\nother 192.168.1.1\n");
            using (FmIPcalc fm = Ui.Open())
            {
                Ui.Tab(fm, "FileTab");
                DtIpCalc dc = Ui.Data(fm);
                SearchIPv4 search = new SearchIPv4(dc);
                dc.RichTargetNet.Text = "10.0.0.0/8";
                Assert.True(Ui.Get<Button>(fm, "BtnSearch").Enabled);

                // 0 is the success code; the results are sorted before comparing because the order
                // of the files is not fixed.
                Assert.Equal(0, search.Run(0, folder));
                Assert.Equal(new[] { "10.1.2.3/32 10.0.0.0/8 a.txt host 10.1.2.3", "10.9.0.0/16 10.0.0.0/8 b.txt ip address 10.9.0.1 255.255.0.0" },
                    search.Result.Select(c => $"{c.OrgNetwork} {c.SearchNetwork} {Path.GetFileName(c.SearchFile)} {c.RawData}").OrderBy(c => c));
                search.Run(1, folder);
                Assert.Equal(new[] { "0.0.0.0/0" }, search.Result.Select(c => c.OrgNetwork));
                search.Run(2, folder);
                Assert.Equal(3, search.Result.Count);

                string xlsx = Path.Combine(folder, "out.xlsx");
                using (FmSearchIP result = new FmSearchIP(search.Result))
                using (XLWorkbook wb = new XLWorkbook())
                {
                    result.Show();
                    DataGridView grid = Ui.Get<DataGridView>(result, "SearchIPDGV");
                    Assert.Equal(3, grid.Rows.Count);
                    ExDGV.Export(grid, wb, Resources.SegmentList);
                    wb.SaveAs(xlsx);
                    using (XLWorkbook read = new XLWorkbook(xlsx))
                    {
                        IXLWorksheet sheet = read.Worksheet(Resources.SegmentList);
                        // The headers are read back from row 1 of the saved file, and each grid
                        // row is compared cell by cell with the row below them.
                        Assert.Equal(new[] { "Found network", "Target network", "File", "Line" }, Enumerable.Range(1, 4).Select(c => sheet.Cell(1, c).GetString()));
                        for (int row = 0; row < 3; row++)
                            Assert.Equal(Enumerable.Range(0, 4).Select(c => grid.Rows[row].Cells[c].Value.ToString()), Enumerable.Range(1, 4).Select(c => sheet.Cell(row + 2, c).GetString()));
                    }
                }

                // One invalid target line marks the box and disables the search.
                dc.RichTargetNet.Text = "10.0.0.0/8\n10.0.0.0/33";
                Assert.Equal(Color.LightCyan, dc.RichTargetNet.BackColor);
                Assert.False(Ui.Get<Button>(fm, "BtnSearch").Enabled);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Keyboard_CyclesTabsAndEscCloses()
        {
            // Not in using, since Escape closes and disposes the window.
            FmIPcalc fm = Ui.Open();
            TabControl tabs = Ui.Get<TabControl>(fm, "tabControl");
            // Handled: the focused tab strip must not move the tab a second time.
            Assert.True(Ui.Key(fm, Keys.Control | Keys.Tab).Handled);
            // From the first tab, Ctrl+Tab wraps to the last one, index 4.
            Assert.Equal(4, tabs.SelectedIndex);
            Assert.True(Ui.Key(fm, Keys.Control | Keys.Shift | Keys.Tab).Handled);
            // Ctrl+Shift+Tab moves forward, wrapping from 4 to 0 and then going on to 1.
            Assert.Equal(0, tabs.SelectedIndex);
            Ui.Key(fm, Keys.Control | Keys.Shift | Keys.Tab);
            Assert.Equal(1, tabs.SelectedIndex);
            Ui.Key(fm, Keys.Escape);
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void PublicHelpers_Work()
        {
            // /20 leaves 4 host bits in the third octet: 256 - 16 = 240.
            Assert.Equal("255.255.240.0", COM.GetSubnetFromPrefix(20));
            Assert.Equal("10.0.0.0", COM.GetCSSegIPv4("10.1.2.3/0.255.255.255", 2).Addr);
            Assert.Equal("2001:db8::", COM.GetCSSegIPv6("2001:db8::5/32").ShortNetwork);
            // Pieces of four characters, with a shorter last piece.
            Assert.Equal(new[] { "abcd", "efgh", "ij" }, "abcdefghij".SplitWithNum(4));
            // あ counts as two columns, so two spaces reach width 5.
            Assert.Equal("あa  ", "あa".PadRightB(5));
            Assert.Equal(2, "a.b.c".CountChar('.'));
            Assert.Equal("abc", "abc123".TrimInt());
            // The trailing 09 plus 3 gives 12, so the argument is the step.
            Assert.Equal("a12", "a09".Increment(3));
            // An extra carriage return before CRLF is removed, leaving a\r\nb.
            Assert.Equal("a\r\nb", "a\r\rb".Replace("\r\r", "\r\r\n").TrimCR());
            // A string that is not a number falls back to the given default.
            Assert.Equal(7, "x".ParseEx(7));

            using (Form form = new Form())
            using (TextBoxCustom box = new TextBoxCustom())
            {
                form.Controls.Add(box);
                // After Initialize(true) an empty box is red; typing and leaving turn it white.
                // OnLeave is protected, so it is called by reflection.
                box.Initialize(true);
                Assert.Equal(Color.Red, box.BackColor);
                box.Text = "x";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { System.EventArgs.Empty });
                Assert.Equal(Color.White, box.BackColor);
            }
        }
    }
}
