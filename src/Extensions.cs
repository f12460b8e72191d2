using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// 拡張子
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 文字列をnumで指定された長さで分割します。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<string> SplitWithNum(this string str, int num)
        {
            int prev = 0;
            List<string> ret = new List<string>();
            if (str.Null())
                return ret;
            if (num < 1)
                throw new ArgumentOutOfRangeException();

            // i is the last index of each full chunk, so only whole chunks are taken here. For
            // example, "abcdefghij" with num 4 gives "abcd" and "efgh", then the remainder "ij"
            // below.
            for (int i = num - 1; i < str.Length; i += num)
            {
                ret.Add(str.Substring(prev, num));
                prev = i + 1;
            }
            // 余りが出た場合
            if (str.Length % num != 0)
                ret.Add(str.Substring(prev));

            return ret;
        }

        /// <summary>
        /// 右側に空白をつける。（PadRightを日本語に対応させた）
        /// </summary>
        /// <param name="TargetString"></param>
        /// <param name="PadLength"></param>
        /// <param name="padChar"></param>
        /// <returns></returns>
        public static string PadRightB(this string TargetString, int PadLength, char padChar = ' ')
        {
            // Shift_JIS counts a double-byte character as two bytes, so the target length shrinks
            // by the extra bytes. For example, "あa" is 3 bytes and 2 chars, so it pads to
            // PadLength-1 chars, which is PadLength bytes wide. A string already wider is returned
            // unchanged.
            int calc = PadLength - (Encoding.GetEncoding("Shift_JIS").GetByteCount(TargetString) - TargetString.Length);

            return TargetString.PadRight(Math.Max(calc, 0), padChar);
        }

        /// <summary>
        /// 文字列の中のcharの数を取得します。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static int CountChar(this string str, char ch)
        {
            if (str.Null())
                return 0;

            // The count is the length lost when every occurrence is removed.
            return str.Length - str.Replace(ch.ToString(), "").Length;
        }
        /// <summary>
        /// 文字列の後ろから数字を削除する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string TrimInt(this string str)
        {
            if (str.Null())
                return null;

            string ret = str;
            if (ret.Length == 0)
                return str;

            char last;
            do
            {
                int tmp;
                last = ret.Last();
                // Stops at the first trailing non-digit. A string of only digits is trimmed down
                // to an empty string.
                if (!int.TryParse(last.ToString(), out tmp))
                    break;
                ret = ret.Substring(0, ret.Length - 1);
            } while (ret.Length > 0);
            return ret;

        }
        /// <summary>
        /// 文字列の後ろから数字を(i)増やす処理（減らすときは数値を-にして渡す）
        /// </summary>
        /// <param name="str"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string Increment(this string str, int i)
        {
            if (str.Null())
                return null;

            string ret = str;
            if (ret.Length == 0)
                return str;

            char last;
            int cnt = 0;
            do
            {
                int tmp;
                last = ret.Last();
                if (!int.TryParse(last.ToString(), out tmp))
                    break;
                cnt++;
                ret = ret.Substring(0, ret.Length - 1);
            } while (ret.Length > 0);
            if (cnt == 0)
                return str;
            // The digit run is parsed as an int, so a run beyond int range throws
            // OverflowException. Examples: "a09" with 3 gives "a12". "a99" with 1 gives "a100",
            // because PadLeft never truncates. "a05" with -9 is clamped to 0 and gives "a00".
            int num = int.Parse(str.Substring(str.Length - cnt, cnt)) + i;
            if (num < 0)
                num = 0;
            return ret + num.ToString().PadLeft(cnt, '0');
        }

        /// <summary>
        /// 文字列から\rを削除する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string TrimCR(this string str)
        {
            if (str == null)
                return null;

            // Removes only a CR that is not followed by LF, so CRLF pairs stay intact.
            return Regex.Replace(str, @"\r(?!\n)", "");
        }

        /// <summary>
        /// Returns defaultVal for null or any text int.TryParse rejects.
        /// </summary>
        public static int ParseEx(this string str, int defaultVal)
        {
            if (str == null)
                return defaultVal;

            int tmp;
            if (int.TryParse(str, out tmp))
                return tmp;

            return defaultVal;
        }

    }

}
