/*
 * Drives the IPv4 parts of the form through the shared data class DC. Each change to the input box
 * is classed as empty, valid or invalid. CheckIsValidInputBox stores a valid address in DC.Seg as
 * a side effect, and ShowResult then copies its network, prefix, subnet, wildcard and broadcast
 * into the result boxes. The simulate tab gets cell checks for its grid, column sizing and focus
 * on entry, and a clear action. It also gets SegmentCalculation, which finds the smallest block
 * that fits the node counts of all grid rows.
 */
using CommonClass;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IpCalc
{
    /// <summary>
    /// ＩＰ演算のイベント機能郡
    /// </summary>
    public class FcIPv4
    {
        protected DtIpCalc DC;


        /// <summary>
        /// デフォルトコンストラクタを無効化
        /// </summary>
        protected FcIPv4() { }


        public FcIPv4(DtIpCalc DC)
        {
            this.DC = DC;
        }


        /// <summary>
        /// 入力欄変更時
        /// </summary>
        public void ActionInputTextChange()
        {
            // 初期化
            if (DC.TextInputBox.Text.Null())
            {
                DC.TextInputBox.BackColor = System.Drawing.Color.White;
                DC.toolTip.SetToolTip(DC.TextInputBox, Properties.Resources.Msg_PleaseInput);
                // Empty input resets the colour and tooltip and blanks the result boxes.
                ClearResult();
            }
            // 正当なIPの場合
            else if (CheckIsValidInputBox(DC.TextInputBox.Text))
            {
                //結果をオンにする
                DC.TextInputBox.BackColor = System.Drawing.Color.White;
                DC.toolTip.SetToolTip(DC.TextInputBox, "");
                ShowResult();
            }
            // 不当なIPの場合
            else
            {
                // Invalid input only recolours the box and sets the hint tooltip; the results of
                // the last valid input stay shown.
                DC.TextInputBox.BackColor = System.Drawing.Color.LightCyan;
                DC.toolTip.SetToolTip(DC.TextInputBox, Properties.Resources.Hint);
            }
        }


        /// <summary>
        /// 集計タブクリア
        /// </summary>
        public void MethodSimulateClear()
        {
            // Empties the grid's bound rows and both result fields of the simulate tab.
            DC.BindList.Clear();
            DC.TextSimulateResult.Text = "";
            DC.LabelSimulateResult.Text = "";
        }


        /// <summary>
        /// Cellのバリデータ
        /// </summary>
        /// <param name="e"></param>
        public void CellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // A null formatted value is treated as an empty string, which passes unchecked.
            string inputStr = e.FormattedValue?.ToString() ?? "";
            // 空文字なら無処理で通す
            if (inputStr.Null())
            {
                return;
            }
            // Hostsの数値以外なら処理しない
            if (DC.SegDGV.Columns[e.ColumnIndex].DataPropertyName == "Hosts")
            {
                // Columns are told apart by DataPropertyName. Hosts must parse as an int of zero
                // or more, and columns other than Hosts, Prefix and Segs are not checked.
                if (int.TryParse(inputStr, out int num))
                {
                    if (num < 0)
                    {
                        InputNumber();
                        return;
                    }
                }
                else
                {
                    InputNumber();
                    return;
                }
            }
            else if (DC.SegDGV.Columns[e.ColumnIndex].DataPropertyName == "Prefix")
            {
                // Prefixの数値以外なら処理しない
                if (int.TryParse(inputStr, out int num))
                {
                    // A prefix must lie from 0 to 32, the bit lengths of an IPv4 mask.
                    if (num < 0 || 32 < num)
                    {
                        InputPrefix();
                        return;
                    }
                }
                else
                {
                    InputPrefix();
                    return;
                }
            }
            // セグ数
            else if (DC.SegDGV.Columns[e.ColumnIndex].DataPropertyName == "Segs")
            {
                if (int.TryParse(inputStr, out int num))
                {
                    if (num < 0)
                    {
                        InputNumber();
                        return;
                    }
                }
                else
                {
                    InputNumber();
                    return;
                }
            }

            void InputNumber()
            {
                MessageBox.Show(Properties.Resources.InputNumber);
                // Cancelling the event keeps the edited value from being committed, so the user
                // stays in the cell after the message.
                e.Cancel = true;
                return;
            }
            void InputPrefix()
            {
                MessageBox.Show(Properties.Resources.InputPrefix);
                e.Cancel = true;
                return;
            }
        }


        /// <summary>
        /// TabPage「集計」に入った時
        /// </summary>
        public void EnterSimulateTab()
        {
            // 自動幅調整モードをFillに設定
            DC.SegDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Column widths are set from the currently displayed cells, and hidden columns are
            // skipped.
            foreach (DataGridViewColumn column in DC.SegDGV.Columns)
            {
                // 列が表示されている時のみ行う
                if (column.Visible == false)
                {
                    continue;
                }
                // 列の幅設定
                column.Width = column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);
            }

            // Mono raises Enter again while the focus moves within the page, also on its way to the
            // AcceptButton; taking it back into the grid then would skip the button's click.
            if (!DC.SimulateTab.Contains(DC.MyForm.ActiveControl))
            {
                // The grid gets focus only when the active control is outside the simulate tab,
                // such as when arriving from another tab.
                DC.SegDGV.Focus();
            }
        }


        /// <summary>
        /// セグメントの集計
        /// </summary>
        public void SegmentCalculation()
        {
            // 必要なセグの数を集計
            long totalSeg = DC.BindList.Sum(c => c.GetRequiredNodes());
            // 2進数に文字列に変更
            string bin = Convert.ToString(totalSeg, 2);
            // 0の個数
            int prefix = 0;

            // もし先頭が1で、残り0のみの場合１を追加
            if (Regex.IsMatch(bin, "^10+$"))
            {
                // The bit length of the total sets the prefix, and an exact power of two fits a
                // block of its own size. 256 is "100000000", 9 digits, giving 33 - 9 = /24.
                // Otherwise one more bit is needed: 300 also has 9 digits but gives 32 - 9 = /23,
                // a block of 512.
                prefix = 33 - bin.Length;
            }
            else
            {
                // A total of 0 or 1 gives "0" or "1", one digit, and so /31.
                prefix = 32 - bin.Length;
            }
            // 256以上の場合拡張補正コード
            int extendSeg = 1;
            if (prefix < 24)
            {
                // Blocks larger than /24 are also expressed as a count of /24 segments, rounded
                // up; for example, 300 nodes need 2.
                extendSeg = (int)Math.Ceiling((double)totalSeg / 256);
            }


            // 結果表示
            if (prefix < 1)
            {
                // A prefix below 1 occurs for totals above 2^31, which no single IPv4 block can
                // hold, so both results are blanked.
                DC.TextSimulateResult.Text = "";
                DC.LabelSimulateResult.Text = "";
            }
            else
            {
                DC.TextSimulateResult.Text = $"/24 {Properties.Resources.Segment} x {extendSeg.ToString()}    /{prefix.ToString()} {Properties.Resources.Segment} x 1";
                // The block size is 2^(32-prefix), built as a binary string. A /23 gives "1" plus 9
                // zeros = 512. For 300 nodes the label shows total 512, nodes 300, remains 212.
                string num = "1".PadRight(32 - prefix + 1, '0');
                long total = Convert.ToInt64(num, 2);
                // ラベル表示
                DC.LabelSimulateResult.Text = $"{Properties.Resources.Total} = {total},  {Properties.Resources.Nodes} = {totalSeg},  {Properties.Resources.Remains} = {total - totalSeg}";
            }

        }


        /// <summary>
        /// 結果をクリア
        /// </summary>
        private void ClearResult()
        {
            DC.TextNetwork.Text = "";
            DC.TextPrefix.Text = "";
            DC.TextSubnet.Text = "";
            DC.TextWild.Text = "";
            DC.TextBroad.Text = "";
        }


        /// <summary>
        /// 渡されたTextが正解かどうか？
        /// </summary>
        /// <returns></returns>
        protected bool CheckIsValidInputBox(string text)
        {
            // Empty text counts as valid here without changing DC.Seg; ActionInputTextChange
            // handles empty text before calling this.
            if (text.Null())
            {
                return true;
            }
            if (text.Length - text.Replace("/", "").Length != 1)
            {
                return false;
            }
            string[] tmp = text.Split('/');
            // The part after the slash is tried as given, then as converted by CCF.GetPrefix, then
            // by CCF.GetPrefixFromWild. The first form CSSeg.CheckIP accepts is stored in DC.Seg,
            // so a failure leaves the previous DC.Seg in place.
            if (CSSeg.CheckIP(tmp[0], tmp[1]))
            {

                DC.Seg = new CSSeg(tmp[0], tmp[1]);
                return true;
            }
            string retstr = CCF.GetPrefix(tmp[1]);
            if (retstr.NotNull() && CSSeg.CheckIP(tmp[0], retstr))
            {

                DC.Seg = new CSSeg(tmp[0], retstr);
                return true;
            }
            retstr = CCF.GetPrefixFromWild(tmp[1]);
            if (retstr.NotNull() && CSSeg.CheckIP(tmp[0], retstr))
            {

                DC.Seg = new CSSeg(tmp[0], retstr);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 結果表示
        /// </summary>
        private void ShowResult()
        {
            // DC.Seg stays null until some input has been accepted, and in that case nothing is
            // shown.
            if (DC.Seg == null)
            {
                return;
            }
            DC.TextNetwork.Text = DC.Seg.Addr;
            DC.TextPrefix.Text = DC.Seg.Len.ToString();
            DC.TextSubnet.Text = DC.Seg.Subnet;
            DC.TextWild.Text = DC.Seg.WildCard;
            DC.TextBroad.Text = DC.Seg.BroadCast;
        }
    }
}
