/*
 * Merges a list of IPv6 networks into the fewest that cover the same addresses, like FcMaskmanIPv4
 * but using prefix notation only. The constructor disables the subnet and wildcard choices, checks
 * the prefix choice and clears the input. ChangeCurrentData is empty because there is no other
 * notation to convert. CheckIsValidInput fills DC.SegsIPv6. MakeResult removes contained networks,
 * sorts with OrderWithv6Addr and merges adjacent equal-prefix pairs pass by pass until none
 * remain, printing ShortNetwork/PrefixStr.
 */
using CommonClass;
using System.Collections.Generic;
using System.Linq;

namespace IpCalc
{
    /// <summary>
    /// IPv6のイベント機能郡
    /// </summary>
    class FcMaskmanIPv6 : BsMaskman
    {

        List<CsIPv6seg> resultSegs;


        public FcMaskmanIPv6(DtIpCalc DC) : base(DC)
        {
            DC.RadioSubnet.Enabled = false;
            DC.RadioWild.Enabled = false;
            DC.RadioPrefix.Checked = true;
            this.defaultDic = new Dictionary<int, string> {
                { 0, Properties.Resources.Hint3 }
            };
            DC.RichInput.Clear();
            DisplayHint();
        }


        /// <summary>
        /// 入力が正当かチェック
        /// </summary>
        protected override bool CheckIsValidInput()
        {
            DC.SegsIPv6.Clear();
            IEnumerable<string> lines = CCF.GetLinesFromText(DC.RichInput.Text).Where(c => c.NotNull());
            foreach (string line in lines)
            {
                // CSSegに変更
                CsIPv6seg tmpseg = COM.GetCSSegIPv6(line, 0);
                if (tmpseg == null)
                {
                    return false;
                }
                DC.SegsIPv6.Add(tmpseg);
            }
            return true;
        }


        /// <summary>
        /// 結果を作成
        /// </summary>
        protected override void MakeResult()
        {
            // 分に含まれる者、ないものを分ける
            resultSegs = GetUniqueOrderedSegs(DC.SegsIPv6);

            // 終了の場合は false
            IsFin = false;
            // 重複削除
            while (!IsFin)
            {
                // Each pass merges one level, and the loop stops after a pass that merges nothing.
                GetMargeSegs(resultSegs);
            }

            DC.RichResult.Text = string.Join("\r\n", resultSegs.Select(c => c.ShortNetwork + "/" + c.PrefixStr));
        }


        /// <summary>
        /// 被っている物を除いて、昇順に並び替えて返す
        /// </summary>
        /// <param name="segs"></param>
        /// <returns></returns>
        private List<CsIPv6seg> GetUniqueOrderedSegs(List<CsIPv6seg> segs)
        {
            foreach (CsIPv6seg seg in segs)
            {
                // segに一致するものが存在するか？
                if (segs.Any(
                    // 自分以外、既に削除リストに入っていない、現在のsegに包含されている
                    c => c != seg && !c.CanDelete && c.IsInRange(seg))
                    )
                {
                    // A network is marked when another unmarked one has IsInRange true for it; as
                    // in the IPv4 version, one of two equal networks survives.
                    seg.CanDelete = true;
                }
            }
            // マークしているものを削除
            segs.RemoveAll(c => c.CanDelete);
            // Sorts the list in place and returns the same object, which is DC.SegsIPv6.
            segs.OrderWithv6Addr();
            return segs;
        }


        /// <summary>
        /// マージできる物をマージする
        /// </summary>
        /// <param name="sortedSegs"></param>
        private void GetMargeSegs(List<CsIPv6seg> sortedSegs)
        {
            IsFin = true;

            resultSegs = new List<CsIPv6seg>();
            //  先頭から順にスキャンする
            for (int i = 0; i < sortedSegs.Count; i++)
            {
                // Blocks count as adjacent when NextBinAddr of the first equals MinBinAddr of the
                // next.
                if (i != sortedSegs.Count - 1 && sortedSegs[i].NextBinAddr == sortedSegs[i + 1].MinBinAddr)
                {
                    CsIPv6seg tmp = MargeSegs(sortedSegs[i], sortedSegs[i + 1]);
                    if (tmp != null)
                    {
                        resultSegs.Add(tmp);
                        // Skips the absorbed partner, so a network merges at most once per pass.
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
        private CsIPv6seg MargeSegs(CsIPv6seg cSSeg1, CsIPv6seg cSSeg2)
        {
            CsIPv6seg retSeg = null;


            // Only equal prefixes can merge.
            if (cSSeg1.Prefix != cSSeg2.Prefix)
            {
                return null;
            }

            if (cSSeg1.IsLower(cSSeg2))
            {
                // The parent is one bit shorter, built from the lower full address, and accepted
                // only when it spans exactly the two; 2001:db8::/33 and 2001:db8:8000::/33 join
                // into 2001:db8::/32.
                retSeg = new CsIPv6seg(cSSeg1.FullAddr, cSSeg1.Prefix - 1);
                if (retSeg.MinBinAddr == cSSeg1.MinBinAddr && retSeg.MaxBinAddr == cSSeg2.MaxBinAddr)
                {
                    return retSeg;
                }
            }
            else
            {
                retSeg = new CsIPv6seg(cSSeg2.FullAddr, cSSeg2.Prefix - 1);
                if (retSeg.MinBinAddr == cSSeg2.MinBinAddr && retSeg.MaxBinAddr == cSSeg1.MaxBinAddr)
                {
                    return retSeg;
                }
            }
            return null;
        }

        /// <summary>
        /// IPv6なので不可
        /// </summary>
        /// <param name="oldState"></param>
        /// <param name="state"></param>
        protected override void ChangeCurrentData(int oldState, int state)
        {
        }
    }
}
