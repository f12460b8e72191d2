/*
 * Searches text files for IPv6 networks related to the target networks typed into the rich text
 * box. GetHasError parses that box, one network per non-blank line, into DC.SegsIPv6, and
 * SetResult later reads that list as its targets. ActionSearchBackgroundworker runs on a
 * BackgroundWorker thread. It reads each file in SearchFiles whole as Shift_JIS and hands the
 * lines to SearchInFile, which pulls the IPv6 networks out of each line and asks SetResult which
 * target they match. The state passed as the worker argument picks the match rule, and the
 * collected rows go back through e.Result.
 */
using CommonClass;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace IpCalc
{
    /// <summary>
    /// IPv6のFile検索
    /// </summary>
    public class FcFileSearchIPv6 : BsFileSearch
    {
        /// <summary>
        /// デフォルトコンストラクタを無効化
        /// </summary>
        protected FcFileSearchIPv6() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="DC">Frmを構成するデータクラス</param>
        public FcFileSearchIPv6(DtIpCalc DC) : base(DC)
        {
            // The hint text is put into the target box on construction, so the box starts out
            // holding the hint instead of being empty.
            HintMsg = Properties.Resources.FileSearchHint1;
            DC.RichTargetNet.Text = HintMsg;
        }

        /// <summary>
        /// 検索実行
        /// </summary>
        protected override void ActionSearchBackgroundworker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            int state = (int)e.Argument;
            int index = 0;
            // Integer division: with 3 files step is 33 and progress goes 0, 33, 66; with more
            // than 100 files step is 0 and progress stays at 0.
            int step = 100 / SearchFiles.Length;
            List<ItemsSearchIP> retList = new List<ItemsSearchIP>();
            foreach (string file in SearchFiles)
            {
                // Progress is reported before the file is read, so it counts only files already
                // finished and never reaches 100 inside this loop.
                bw.ReportProgress(step * index);
                index++;
                // キャンセルされたか調べる
                if (bw.CancellationPending)
                {
                    // Cancelling returns before e.Result is set, so rows from files already
                    // searched are dropped.
                    e.Cancel = true;
                    return;
                }

                string line;
                List<string> lines = new List<string>();
                using (StreamReader sr = new StreamReader(file, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    while ((line = sr.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                // Rows keep file order, then line order within each file.
                retList.AddRange(SearchInFile(lines, file, state));
            }

            e.Result = retList;
            return;
        }


        /// <summary>
        /// FileでのIP検索
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="file"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private List<ItemsSearchIP> SearchInFile(List<string> lines, string file, int state)
        {
            List<ItemsSearchIP> retList = new List<ItemsSearchIP>();
            foreach (string line in lines)
            {
                // Only lines that CheckIsIncludingIPv6 accepts are passed to GetIPv6ListInLine,
                // and a line whose list Null() reports is skipped.
                if (CCF.CheckIsIncludingIPv6(line))
                {
                    List<CsIPv6seg> tmp = CCF.GetIPv6ListInLine(line);
                    if (tmp.Null())
                    {
                        continue;
                    }
                    retList.AddRange(SetResult(tmp, line, file, state));
                }
            }
            return retList;
        }


        /// <summary>
        /// 結果をセット
        /// </summary>
        /// <param name="tmpList"></param>
        protected List<ItemsSearchIP> SetResult(List<CsIPv6seg> tmpList, string line, string file, int state)
        {
            List<ItemsSearchIP> retList = new List<ItemsSearchIP>();
            // Each found network is compared with the targets in DC.SegsIPv6 order. The first
            // match adds a row and breaks, so one found network gives at most one row.
            foreach (var tmp in tmpList)
            {
                foreach (var seg in DC.SegsIPv6)
                {
                    //目的別が含む場合
                    if (state == 1)
                    {
                        // State 1 rebuilds the target's network address at the found network's
                        // prefix. If that equals the found network, the target lies inside the
                        // found block; for example, found 2001:db8::/32 and target 2001:db8:1::/48
                        // match.
                        CsIPv6seg hostSeg = new CsIPv6seg(seg.ShortNetwork, tmp.Prefix);
                        if (hostSeg.ShortNetwork != tmp.ShortNetwork)
                        {
                            continue;
                        }
                        AddretList(tmp, seg);
                        break;
                    }
                    //Networkが小さい場合
                    if (state == 0)
                    {
                        // State 0 is the reverse test: the found address is cut at the target's
                        // prefix. It matches when the found network lies inside the target, for
                        // example found 2001:db8:1::/48 inside target 2001:db8::/32.
                        CsIPv6seg netSeg = new CsIPv6seg(tmp.ShortNetwork, seg.Prefix);
                        if (netSeg.ShortNetwork != seg.ShortNetwork)
                        {
                            continue;
                        }
                        AddretList(tmp, seg);
                        break;
                    }
                    // Both state branches above end in continue or break, so this part is reached
                    // only for other state values, where either direction counts as a match.
                    CsIPv6seg tmp1 = new CsIPv6seg(seg.ShortNetwork, tmp.Prefix);
                    if (tmp1.ShortNetwork == tmp.ShortNetwork)
                    {
                        AddretList(tmp, seg);
                        break;
                    }
                    CsIPv6seg tmp2 = new CsIPv6seg(tmp.ShortNetwork, seg.Prefix);
                    if (tmp2.ShortNetwork == seg.ShortNetwork)
                    {
                        AddretList(tmp, seg);
                        break;
                    }
                }
            }
            return retList;

            // Local function capturing retList, file and line; OrgNetwork is the network found in
            // the file and SearchNetwork the target it matched.
            void AddretList(CsIPv6seg seg1, CsIPv6seg seg2)
            {
                retList.Add(new ItemsSearchIP { SearchFile = file, OrgNetwork = $"{seg1.ShortNetwork}/{seg1.Prefix}", SearchNetwork = $"{seg2.ShortNetwork}/{seg2.Prefix}", RawData = line });
            }
        }
        /// <summary>
        /// 入力をテキストボックスから取る
        /// </summary>
        protected override bool GetHasError()
        {
            // Returns true to report an error, and an empty box counts as an error.
            if (DC.RichTargetNet.Text.Null())
            {
                return true;
            }
            // The list is cleared first, so a later bad line leaves it holding only the networks
            // parsed before that line.
            DC.SegsIPv6.Clear();
            IEnumerable<string> lines = CCF.GetLinesFromText(DC.RichTargetNet.Text).Where(c => c.NotNull());
            foreach (string line in lines)
            {
                CsIPv6seg tmpSeg = COM.GetCSSegIPv6(line, 0);
                if (tmpSeg == null)
                {
                    // The first line that GetCSSegIPv6 cannot parse stops the check and reports an
                    // error.
                    return true;
                }
                DC.SegsIPv6.Add(tmpSeg);
            }
            return false;
        }


    }
}
