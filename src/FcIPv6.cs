/*
 * Handles the IPv6 input box the same way FcIPv4 handles IPv4. Each text change is classed as
 * empty, valid or invalid, a valid address/prefix is stored in DC.SegIPv6, and its full, last,
 * network, prefix and short forms fill the result boxes.
 */
using CommonClass;
using System;

namespace IpCalc
{
    /// <summary>
    /// IPv6用の処理郡
    /// </summary>
    public class FcIPv6
    {
        private DtIpCalc DC;


        public FcIPv6(DtIpCalc DC)
        {
            this.DC = DC;
        }


        /// <summary>
        /// 入力欄変更時
        /// </summary>
        public void ActionInputTextChange()
        {
            // 初期化
            if (DC.TextIPv6Input.Text.Null())
            {
                DC.TextIPv6Input.BackColor = System.Drawing.Color.White;
                DC.toolTip.SetToolTip(DC.TextIPv6Input, Properties.Resources.Msg_PleaseInput);
                // Empty input resets colour and tooltip and blanks every result box.
                ClearResult();
            }
            // 正当なIPの場合
            else if (CheckIsValidInputBox())
            {
                //結果をオンにする
                DC.TextIPv6Input.BackColor = System.Drawing.Color.White;
                DC.toolTip.SetToolTip(DC.TextIPv6Input, "");
                ShowResult();
            }
            // 不当なIPの場合
            else
            {
                // Invalid input only recolours the box and sets the hint tooltip; the results from
                // the last valid input stay shown.
                DC.TextIPv6Input.BackColor = System.Drawing.Color.LightCyan;
                DC.toolTip.SetToolTip(DC.TextIPv6Input, Properties.Resources.Hint);
            }
        }


        /// <summary>
        /// 結果をクリア
        /// </summary>
        private void ClearResult()
        {
            DC.TextIPv6Full.Text = "";
            DC.TextIPv6Last.Text = "";
            DC.TextIPv6Network.Text = "";
            DC.TextIPv6Prefix.Text = "";
            DC.TextIPv6Short.Text = "";
        }


        /// <summary>
        /// 渡されたTextが正解かどうか？
        /// </summary>
        /// <returns></returns>
        private bool CheckIsValidInputBox()
        {
            if (DC.TextIPv6Input.Text.Null())
            {
                return true;
            }
            // Exactly one slash is required, counted by the characters Replace removes.
            if (DC.TextIPv6Input.Text.Length - DC.TextIPv6Input.Text.Replace("/", "").Length != 1)
            {
                return false;
            }
            string[] tmp = DC.TextIPv6Input.Text.Split('/');
            // Only the form given after the slash is tried, with no mask or wildcard conversion;
            // on failure DC.SegIPv6 keeps its previous value.
            if (CsIPv6seg.CheckIP(tmp[0], tmp[1]))
            {
                DC.SegIPv6 = new CsIPv6seg(tmp[0], tmp[1]);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 結果表示
        /// </summary>
        private void ShowResult()
        {
            // Nothing is shown until an address has been accepted.
            if (DC.SegIPv6 == null)
            {
                return;
            }
            DC.TextIPv6Full.Text = DC.SegIPv6.FullAddr;
            DC.TextIPv6Last.Text = DC.SegIPv6.LastAddr;
            DC.TextIPv6Network.Text = DC.SegIPv6.Network;
            DC.TextIPv6Prefix.Text = DC.SegIPv6.PrefixStr;
            DC.TextIPv6Short.Text = DC.SegIPv6.ShortAddr;
        }
    }
}
