/*
 * Implements the IPv4 file search. GetHasError parses each non-blank line of DC.RichTargetNet into
 * DC.Segments, which the search then matches against. The background worker reads each chosen file
 * completely as Shift_JIS, collects every line that holds IP addresses, and pairs each address
 * found with the first matching target. The pairing test depends on state: 0 checks the found
 * address against the target's length, 1 checks the target against the found length, and any other
 * value tries both. The hits go back through e.Result as a list of ItemsSearchIP.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using CommonClass;

namespace IpCalc
{
    public class FcFileSearchIPv4 : BsFileSearch
    {
        protected FcFileSearchIPv4() : base() { }

        public FcFileSearchIPv4(DtIpCalc DC) : base(DC)
        {
            this.HintMsg = Properties.Resources.FileSearchHint0;
            // The box starts out showing the hint, which EnterAction removes when the user enters
            // it.
            this.DC.RichTargetNet.Text = this.HintMsg;
        }

        protected override void ActionSearchBackgroundworker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;
            int state = (int)e.Argument;
            int count = 0;
            // The file count is above zero because the base class returns early for an empty
            // folder. With 3 files, step is 33 and the reports are 0, 33 and 66.
            int step = 100 / this.SearchFiles.Length;
            List<ItemsSearchIP> searchIpList = new List<ItemsSearchIP>();

            foreach (string file in this.SearchFiles)
            {
                // Progress is reported before each file, so the last value sent is step times
                // (files - 1).
                bgWorker.ReportProgress(step * count);
                count++;
                // Cancellation is checked once per file, so a large file is read and searched
                // before a cancel takes effect, and a cancelled run sets no Result.
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // 中身を読み込んでからIPを検索する
                string line;
                List<string> lines = new List<string>();
                // The whole file is loaded into memory before any line is searched.
                using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding("Shift_JIS")))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                }

                searchIpList.AddRange(SearchInFile(lines, file, state));
            }

            e.Result = searchIpList;

        }

        private List<ItemsSearchIP> SearchInFile(List<string> lines, string file, int state)
        {
            List<ItemsSearchIP> ret = new List<ItemsSearchIP>();
            foreach (string line in lines)
            {
                // Lines without an IP address are skipped before the addresses are extracted.
                if (CCF.CheckIsIncludingIP(line))
                {
                    List<CSSeg> ipList = CCF.GetIPListInLine(line);
                    if (!ipList.Null())
                    {
                        ret.AddRange(SetResult(ipList, line, file, state));
                    }
                }
            }
            return ret;
        }

        protected List<ItemsSearchIP> SetResult(List<CSSeg> tmpList, string line, string file, int state)
        {
            List<ItemsSearchIP> retList = new List<ItemsSearchIP>();
            // Each hit records the file, the network found in the text, the matching target
            // network, and the raw line.
            void AddretList(CSSeg seg1, CSSeg seg2)
            {
                retList.Add(new ItemsSearchIP()
                {
                    SearchFile = file,
                    OrgNetwork = string.Format("{0}/{1}", seg1.Addr, seg1.Len),
                    SearchNetwork = string.Format("{0}/{1}", seg2.Addr, seg2.Len),
                    RawData = line
                });
            }

            // The break after a hit stops at the first target that matches, so each address found
            // gives at most one hit, even in the combined mode.
            foreach (CSSeg csS in tmpList)
            {
                foreach (CSSeg seg in DC.Segments)
                {
                    if (state == 1) // subnetで進めている場合
                    {
                        // In subnet mode, a segment is built from the target's address with the
                        // found address's length, and its Addr is compared with the found Addr.
                        var tmpSeg = new CSSeg(seg.Addr, csS.Len);
                        if (tmpSeg.Addr == csS.Addr)
                        {
                            AddretList(csS, seg);
                            break;
                        }
                    }
                    else if (state == 0) // Network/Prefixで進めている場合
                    {
                        // In prefix mode, the roles swap: the found address takes the target's
                        // length, and the result is compared with the target's Addr.
                        var tmpSeg = new CSSeg(csS.Addr, seg.Len);
                        if (tmpSeg.Addr == seg.Addr)
                        {
                            AddretList(csS, seg);
                            break;
                        }
                    }
                    else // 両方で実行する場合(ポジションを入れ替えることに注目)
                    {
                        // The combined mode tries the subnet-mode test first and then the
                        // prefix-mode test, and both run inside one target iteration.
                        var tmpSeg = new CSSeg(seg.Addr, csS.Len);
                        if (tmpSeg.Addr == csS.Addr)
                        {
                            AddretList(csS, seg);
                            break;
                        }
                        var tmpSeg2 = new CSSeg(csS.Addr, seg.Len);
                        if (tmpSeg2.Addr == seg.Addr)
                        {
                            AddretList(csS, seg);
                            break;
                        }
                    }
                }
            }


            return retList;
        }

        protected override bool GetHasError()
        {
            // An empty target box counts as an error, so no search runs without targets.
            if (this.DC.RichTargetNet.Text.Null())
                return true;

            // The old targets are removed before parsing, so a failed parse leaves only the lines
            // read before the bad one.
            this.DC.Segments.Clear();
            foreach (string tmp in CCF.GetLinesFromText(this.DC.RichTargetNet.Text).Where(c => c.NotNull()))
            {
                // Default state 0 takes any part after a slash as a prefix length, not a mask, and
                // a bare address becomes a single host of length 32.
                var seg = COM.GetCSSegIPv4(tmp);
                if (seg == null)
                    return true;
                this.DC.Segments.Add(seg);
            }

            return false;
        }
    }
}
