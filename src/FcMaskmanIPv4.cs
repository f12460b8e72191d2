/*
 * Reduces a list of IPv4 networks to the fewest that cover the same addresses. CheckIsValidInput
 * parses each non-blank line of RichInput, in the notation chosen by state, into DC.Segments.
 * MakeResult removes networks lying inside another and sorts the rest by start address. It then
 * merges adjacent pairs of equal size into their parent, pass after pass, until a pass merges
 * nothing, and prints the result as prefix, subnet mask or wildcard by state. ChangeCurrentData
 * rewrites the input text from the old notation into the new one when state changes.
 */
using CommonClass;
using System.Collections.Generic;
using System.Linq;

namespace IpCalc
{
    /// <summary>
    /// IPv4のイベント機能郡
    /// </summary>
    public class FcMaskmanIPv4 : BsMaskman
    {
        List<CSSeg> resultSegs;


        public FcMaskmanIPv4(DtIpCalc DC) : base(DC)
        {
            DC.RadioSubnet.Enabled = true;
            DC.RadioWild.Enabled = true;
            // One hint for each of the three state values that MakeResult distinguishes.
            this.defaultDic = new Dictionary<int, string> {
                { 0, Properties.Resources.Hint0 },
                { 1, Properties.Resources.Hint1 },
                { 2, Properties.Resources.Hint2 }
            };
            DisplayHint();
        }


        /// <summary>
        /// 入力が正当かチェック
        /// </summary>
        protected override bool CheckIsValidInput()
        {
            // The list is cleared first, so a bad line rejects the whole input and leaves only the
            // networks parsed before it.
            DC.Segments.Clear();
            IEnumerable<string> lines = CCF.GetLinesFromText(DC.RichInput.Text).Where(c => c.NotNull());
            foreach (string line in lines)
            {
                // CSSegに変更
                CSSeg tmpSeg = COM.GetCSSegIPv4(line, state);
                if (tmpSeg == null)
                {
                    return false;
                }
                DC.Segments.Add(tmpSeg);
            }
            return true;
        }


        /// <summary>
        /// 結果を作成
        /// </summary>
        protected override void MakeResult()
        {
            // 中で最小のものの範囲に入っているものか、取り除き
            resultSegs = GetUniqueOrderedSegs(DC.Segments);

            // 終了の場合は false
            IsFin = false;
            // 重複削除
            while (!IsFin)
            {
                // Each pass merges one level. Four adjacent /26 networks become two /25 on the
                // first pass and one /24 on the second; the third pass merges nothing and ends the
                // loop.
                GetMargeSegs(resultSegs);
            }
            if (state == 0)
            {
                DC.RichResult.Text = string.Join("\r\n", resultSegs.Select(c => c.Addr + "/" + c.Len.ToString()));
            }
            else if (state == 1)
            {
                DC.RichResult.Text = string.Join("\r\n", resultSegs.Select(c => c.Addr + " " + c.Subnet));
            }
            else
            {
                DC.RichResult.Text = string.Join("\r\n", resultSegs.Select(c => c.Addr + " " + c.WildCard));
            }

        }


        /// <summary>
        /// 被っている物を除いて、昇順に並び替えて返す
        /// </summary>
        /// <param name="segs"></param>
        /// <returns></returns>
        private List<CSSeg> GetUniqueOrderedSegs(List<CSSeg> segs)
        {
            // A network is marked when another unmarked one covers its whole Min to Max range. Of
            // two equal networks the first is marked, and the second then sees its twin as marked
            // and stays, so one copy survives. In a chain A inside B inside C, only C stays.
            foreach (CSSeg seg in segs)
            {
                // segに一致するものが存在するか？
                if (segs.Any(
                    // 自分以外、既に削除リストに入っていない、現在のsegに包含されている
                    c => c != seg && !c.CanDelete && c.Min <= seg.Min && seg.Max <= c.Max)
                    )
                {
                    seg.CanDelete = true;
                }
            }
            // マークしているものを削除
            segs.RemoveAll(c => c.CanDelete);
            // RemoveAll changes the list passed in, which is DC.Segments, while OrderBy returns a
            // new sorted list.
            return segs.OrderBy(c => c.Min).ToList();
        }


        /// <summary>
        /// マージできる物をマージする
        /// </summary>
        /// <param name="sortedSegs"></param>
        private void GetMargeSegs(List<CSSeg> sortedSegs)
        {
            // The pass is assumed final; any merge below clears the flag so MakeResult runs
            // another pass.
            IsFin = true;

            // The field is replaced while the loop still reads the previous list through
            // sortedSegs.
            resultSegs = new List<CSSeg>();
            //  先頭から順にスキャンする
            for (int i = 0; i < sortedSegs.Count; i++)
            {
                // Neighbours count as adjacent when one ends just before the next starts.
                if (i != sortedSegs.Count - 1 && sortedSegs[i].Max + 1 == sortedSegs[i + 1].Min)
                {
                    CSSeg tmp = MargeSegs(sortedSegs[i], sortedSegs[i + 1]);
                    if (tmp != null)
                    {
                        resultSegs.Add(tmp);
                        // Skips the partner just absorbed, so each network takes part in at most
                        // one merge per pass.
                        i++;
                        IsFin = false;
                        continue;
                    }
                }
                // mergeできなかったものを追加
                resultSegs.Add(sortedSegs[i]);
            }
        }


        /// <summary>
        /// 初めて見つける隣接したIP
        /// </summary>
        /// <param name="cSSeg1"></param>
        /// <param name="cSSeg2"></param>
        /// <returns></returns>
        private CSSeg MargeSegs(CSSeg cSSeg1, CSSeg cSSeg2)
        {
            CSSeg retSeg = null;

            // Only networks of equal length can form one parent.
            if (cSSeg1.Len != cSSeg2.Len)
            {
                return null;
            }

            if (cSSeg1.Min < cSSeg2.Min)
            {
                retSeg = new CSSeg(cSSeg1.Addr, cSSeg1.Len - 1);
                if (retSeg.Min == cSSeg1.Min && retSeg.Max == cSSeg2.Max)
                {
                    return retSeg;
                }
            }
            else
            {
                retSeg = new CSSeg(cSSeg2.Addr, cSSeg2.Len - 1);
                if (retSeg.Min == cSSeg2.Min && retSeg.Max == cSSeg1.Max)
                {
                    return retSeg;
                }
            }
            return null;
        }


        /// <summary>
        /// 最初のテキストボックスのデータを状態に合わせて変更する
        /// </summary>
        /// <param name="oldState">前回の状態</param>
        /// <param name="state">今回の状態</param>
        protected override void ChangeCurrentData(int oldState, int state)
        {
            // 空のはずなのでここで終了
            if (DC.RichInput.Text.Null())
            {
                // With no input there is nothing to convert.
                return;
            }
            DC.Segments.Clear();
            // 何かしら書いてあった場合、以下を実行
            foreach (string line in CCF.GetLinesFromText(DC.RichInput.Text))
            {
                // CSSegに変更
                CSSeg tmpSeg = COM.GetCSSegIPv4(line, oldState);
                if (tmpSeg != null)
                {
                    DC.Segments.Add(tmpSeg);
                }
            }
            // 格納データが正しいとは限らないので一旦消去
            DC.RichInput.Clear();

            // Rewrites each kept network as address, slash and the prefix length, subnet mask or
            // wildcard for the new state.
            foreach (CSSeg seg in DC.Segments)
            {
                if (state == 0)
                {
                    DC.RichInput.AppendText($"{seg.Addr}/{seg.Len.ToString()}\n");
                }
                else if (state == 1)
                {
                    DC.RichInput.AppendText($"{seg.Addr}/{seg.Subnet}\n");
                }
                else if (state == 2)
                {
                    DC.RichInput.AppendText($"{seg.Addr}/{seg.WildCard}\n");
                }
            }
        }

    }
}
