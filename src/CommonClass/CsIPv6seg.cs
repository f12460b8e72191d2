/*
 * Models an IPv6 network as 128-character strings of 0 and 1. ToBin parses text into that form,
 * the constructor pads the prefix bits with 0s or 1s to get the first and last addresses, and
 * ToFull and ToShort turn any of them back into text. All the strings have the same length, so
 * ordinal comparison gives numeric order; IsLower, IsInRange and OrderWithv6Addr rely on this.
 * Callers should check with CheckIP first, because the constructor does not validate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CommonClass
{
    /// <summary>
    /// IPv6のセグメント（アドレスとプレフィックス長）
    /// Addresses are held as 128-character strings of 0 and 1, so they compare with == and
    /// sort as text.
    /// </summary>
    public class CsIPv6seg
    {
        public int Prefix { get; }
        public string PrefixStr { get { return Prefix.ToString(); } }
        public string FullAddr { get { return ToFull(binAddr); } }
        public string ShortAddr { get { return ToShort(binAddr); } }
        public string Network { get { return ToFull(MinBinAddr); } }
        public string ShortNetwork { get { return ToShort(MinBinAddr); } }
        public string LastAddr { get { return ToFull(MaxBinAddr); } }
        public string MinBinAddr { get; }
        public string MaxBinAddr { get; }
        public bool CanDelete { get; set; }

        /// <summary>
        /// 最後のアドレスの次（全て1の場合は129桁になり、どれとも一致しない）
        /// </summary>
        public string NextBinAddr
        {
            get
            {
                // Adds one to MaxBinAddr: the last 0 becomes 1 and the 1s after it become 0s, so
                // ...0111 gives ...1000.
                int zero = MaxBinAddr.LastIndexOf('0');
                if (zero < 0)
                    return "1".PadRight(129, '0');
                return MaxBinAddr.Substring(0, zero) + "1".PadRight(128 - zero, '0');
            }
        }

        private readonly string binAddr;

        public CsIPv6seg(string addr, string prefix) : this(addr, int.Parse(prefix)) { }

        public CsIPv6seg(string addr, int prefix)
        {
            Prefix = prefix;
            binAddr = ToBin(addr);
            // Prefix 0 keeps no bits, so Min is all zeros and Max is all ones.
            MinBinAddr = binAddr.Substring(0, prefix).PadRight(128, '0');
            MaxBinAddr = binAddr.Substring(0, prefix).PadRight(128, '1');
        }

        /// <summary>
        /// 正しいIPv6アドレスと、0～128の整数のプレフィックスならtrue
        /// </summary>
        public static bool CheckIP(string addr, string prefix)
        {
            // Up to three digits and at most 128, so "0128" fails on its digit count.
            return prefix != null && Regex.IsMatch(prefix, "^[0-9]{1,3}$") && int.Parse(prefix) <= 128
                && ToBin(addr) != null;
        }

        /// <summary>
        /// otherが全てこのセグメントの範囲内ならtrue
        /// </summary>
        public bool IsInRange(CsIPv6seg other)
        {
            // A segment with a shorter prefix than this one cannot fit inside it; otherwise the
            // first Prefix bits must agree, as 2001:db8::/32 does with 2001:db8:0:1::/64.
            return Prefix <= other.Prefix && MinBinAddr.Substring(0, Prefix) == other.MinBinAddr.Substring(0, Prefix);
        }

        /// <summary>
        /// このセグメントの方が小さいアドレスから始まるならtrue
        /// </summary>
        public bool IsLower(CsIPv6seg other)
        {
            return string.CompareOrdinal(MinBinAddr, other.MinBinAddr) < 0;
        }

        /// <summary>
        /// アドレスを128桁の2進文字列にする（正しくない場合はnull）
        /// </summary>
        private static string ToBin(string addr)
        {
            // Dots are refused, so embedded IPv4 forms give null.
            if (addr == null || !Regex.IsMatch(addr, "^[0-9A-Fa-f:]+$"))
                return null;
            // "::" stands for one or more zero groups and may appear only once.
            string[] halves = addr.Split(new[] { "::" }, StringSplitOptions.None);
            if (halves.Length > 2)
                return null;
            string[] head = halves[0].Null() ? new string[0] : halves[0].Split(':');
            string[] tail = halves.Length == 2 && halves[1].NotNull() ? halves[1].Split(':') : new string[0];
            int missing = 8 - head.Length - tail.Length;
            // Without "::" exactly eight groups are needed; with it, "::" must stand for at least
            // one zero group.
            if (halves.Length == 1 ? missing != 0 : missing < 1)
                return null;
            List<string> groups = head.Concat(Enumerable.Repeat("0", halves.Length == 2 ? missing : 0)).Concat(tail).ToList();
            // Catches empty groups left by a single stray colon, as in "1::2:" or ":1::", and
            // groups longer than four digits.
            if (groups.Any(c => c.Length < 1 || c.Length > 4))
                return null;
            // Each group is at most 0xFFFF and so pads to exactly 16 bits; "2001:db8::1" yields
            // the groups 2001, db8, five zeros and 1.
            return string.Concat(groups.Select(c => Convert.ToString(Convert.ToInt32(c, 16), 2).PadLeft(16, '0')));
        }

        /// <summary>
        /// 2進文字列を4桁×8グループの表記にする
        /// </summary>
        private static string ToFull(string bin)
        {
            return string.Join(":", Groups(bin).Select(c => c.ToString("x4")));
        }

        /// <summary>
        /// 2進文字列を省略表記にする（先頭の0を省き、最長の0の連続を::にする）
        /// </summary>
        private static string ToShort(string bin)
        {
            List<int> groups = Groups(bin);
            // bestLen starts at 1, so a lone zero group is never written as "::".
            int bestStart = -1, bestLen = 1;
            for (int i = 0; i < 8; i++)
            {
                int len = groups.Skip(i).TakeWhile(c => c == 0).Count();
                // Strict greater-than keeps the earliest run when two runs tie.
                if (len > bestLen)
                {
                    bestStart = i;
                    bestLen = len;
                }
            }
            if (bestStart < 0)
                return string.Join(":", groups.Select(c => c.ToString("x")));
            // For 2001:db8:0:0:0:0:0:1 the run starts at 2 and has length 5, giving "2001:db8" +
            // "::" + "1"; an all-zero address gives "::".
            return string.Join(":", groups.Take(bestStart).Select(c => c.ToString("x"))) + "::"
                + string.Join(":", groups.Skip(bestStart + bestLen).Select(c => c.ToString("x")));
        }

        private static List<int> Groups(string bin)
        {
            return Enumerable.Range(0, 8).Select(i => Convert.ToInt32(bin.Substring(i * 16, 16), 2)).ToList();
        }
    }

    /// <summary>
    /// IPv6セグメントのリストの拡張メソッド
    /// </summary>
    public static class ExtensionsIPv6
    {
        /// <summary>
        /// アドレスの小さい順にリスト自体を並び替える
        /// </summary>
        public static List<CsIPv6seg> OrderWithv6Addr(this List<CsIPv6seg> segs)
        {
            // List.Sort is not stable, so segments with the same network keep no set order among
            // themselves.
            segs.Sort((a, b) => string.CompareOrdinal(a.MinBinAddr, b.MinBinAddr));
            return segs;
        }
    }
}
