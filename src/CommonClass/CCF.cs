/*
 * Finds IPv4 and IPv6 networks in free text and converts mask or wildcard notation to a prefix; it
 * also opens two file dialogs. Text is split into lines by GetLinesFromText. The IPv4InLine or
 * IPv6InLine pattern then finds candidates, which CSSeg.CheckIP or CsIPv6seg.CheckIP must accept
 * before a segment is built, so a malformed candidate is dropped rather than thrown on. Mask and
 * wildcard conversion builds each of the 33 IPv4 prefixes in turn and compares the text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonClass
{
    /// <summary>
    /// 共通関数（文字列とダイアログ）
    /// </summary>
    public static class CCF
    {
        /// <summary>
        /// Four dotted numbers not run on from other digits or dots.
        /// </summary>
        private const string IPv4InLine = @"(?<![0-9.])[0-9]{1,3}(\.[0-9]{1,3}){3}(?!\.?[0-9])";

        /// <summary>
        /// Hex groups with at least two colons, optionally followed by /prefix.
        /// </summary>
        private const string IPv6InLine = @"(?<![\w:.])(?<addr>[0-9A-Fa-f]{0,4}(:[0-9A-Fa-f]{0,4}){2,8})(/(?<len>[0-9]{1,3}))?(?![\w:]|\.[0-9])";

        /// <summary>
        /// サブネットマスクをプレフィックスに変換します。（マスクでなければnull）
        /// </summary>
        public static string GetPrefix(string mask)
        {
            return Enumerable.Range(0, 33).Where(c => new CSSeg("0.0.0.0", c).Subnet == mask)
                .Select(c => c.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// ワイルドカードをプレフィックスに変換します。（ワイルドカードでなければnull）
        /// </summary>
        public static string GetPrefixFromWild(string wild)
        {
            return Enumerable.Range(0, 33).Where(c => new CSSeg("0.0.0.0", c).WildCard == wild)
                .Select(c => c.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// テキストを行に分けて、各行の前後の空白を除きます。
        /// </summary>
        public static List<string> GetLinesFromText(string text)
        {
            // Null text yields one empty line; CRLF is tried first so that it counts as one break,
            // not two.
            return Regex.Split(text ?? "", "\r\n|\n|\r").Select(c => c.Trim()).ToList();
        }

        /// <summary>
        /// 行にIPv4アドレスらしき文字列があればtrue
        /// </summary>
        public static bool CheckIsIncludingIP(string line)
        {
            return Regex.IsMatch(line, IPv4InLine);
        }

        /// <summary>
        /// 行の中の正しいIPv4アドレスを全て取得します。
        /// a.b.c.d/n takes prefix n; an address followed by white space and a subnet mask takes
        /// the mask's prefix and the mask is not listed; otherwise /32.
        /// </summary>
        public static List<CSSeg> GetIPListInLine(string line)
        {
            List<CSSeg> ret = new List<CSSeg>();
            MatchCollection matches = Regex.Matches(line, IPv4InLine);
            for (int i = 0; i < matches.Count; i++)
            {
                Match m = matches[i];
                int end = m.Index + m.Length;
                string len = "32";
                // A prefix counts only when "/" directly follows the address.
                Match pfx = Regex.Match(line.Substring(end), "^/([0-9]+)");
                string maskLen = i + 1 < matches.Count && Regex.IsMatch(line.Substring(end, matches[i + 1].Index - end), @"^\s+$")
                    ? GetPrefix(matches[i + 1].Value) : null;
                if (pfx.Success)
                {
                    len = pfx.Groups[1].Value;
                }
                else if (maskLen != null)
                {
                    len = maskLen;
                    // Skips the mask match so it is not listed again as a /32 host.
                    i++;
                }
                if (CSSeg.CheckIP(m.Value, len))
                {
                    ret.Add(new CSSeg(m.Value, len));
                }
            }
            return ret;
        }

        /// <summary>
        /// 行にIPv6アドレスらしき文字列があればtrue
        /// </summary>
        public static bool CheckIsIncludingIPv6(string line)
        {
            return Regex.IsMatch(line, IPv6InLine);
        }

        /// <summary>
        /// 行の中の正しいIPv6アドレスを全て取得します。（/nがなければ/128）
        /// </summary>
        public static List<CsIPv6seg> GetIPv6ListInLine(string line)
        {
            List<CsIPv6seg> ret = new List<CsIPv6seg>();
            foreach (Match m in Regex.Matches(line, IPv6InLine))
            {
                // The pattern only finds the shape; CheckIP checks the groups, the "::" and the
                // prefix range.
                string len = m.Groups["len"].Success ? m.Groups["len"].Value : "128";
                if (CsIPv6seg.CheckIP(m.Groups["addr"].Value, len))
                {
                    ret.Add(new CsIPv6seg(m.Groups["addr"].Value, len));
                }
            }
            return ret;
        }

        /// <summary>
        /// フォルダー選択ダイアログ（キャンセル時はnull）
        /// </summary>
        public static string GetSaveFolder(string description)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = description })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        /// <summary>
        /// 保存先ファイル選択ダイアログ（キャンセル時はnull）
        /// </summary>
        public static string GetSaveFile(string fileName, string initialDirectory, string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = fileName, InitialDirectory = initialDirectory, Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
