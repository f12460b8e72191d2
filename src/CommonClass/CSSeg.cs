/*
 * Models an IPv4 network as 32-bit numbers held in longs. The constructor masks the address down
 * to its network, and every text form is rendered from mask, Min or Max through ToAddr. Callers
 * check with CheckIP first, because the constructor parses without checking.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace CommonClass
{
    /// <summary>
    /// IPv4のセグメント（ネットワークアドレスとプレフィックス長）
    /// </summary>
    public class CSSeg
    {
        /// <summary>
        /// ネットワークアドレス（ホスト部は0）
        /// </summary>
        public string Addr { get; }
        public int Len { get; }
        public string Subnet { get { return ToAddr(mask); } }
        public string WildCard { get { return ToAddr(~mask & 0xFFFFFFFFL); } }
        public string BroadCast { get { return ToAddr(Max); } }
        /// <summary>
        /// Min and Max are longs, so Max + 1 stays comparable at 255.255.255.255.
        /// </summary>
        public long Min { get; }
        public long Max { get; }
        public bool CanDelete { get; set; }

        private readonly long mask;

        public CSSeg(string addr, string len) : this(addr, int.Parse(len)) { }

        public CSSeg(string addr, int len)
        {
            Len = len;
            // Len 24 gives 0xFFFFFF00; len 0 gives 0, because shifting the long by 32 leaves
            // nothing in the low 32 bits.
            mask = (0xFFFFFFFFL << (32 - len)) & 0xFFFFFFFFL;
            Min = addr.Split('.').Aggregate(0L, (num, octet) => num * 256 + long.Parse(octet)) & mask;
            Max = Min | (~mask & 0xFFFFFFFFL);
            Addr = ToAddr(Min);
        }

        /// <summary>
        /// 4つの0～255の数値のアドレスと、0～32の整数のプレフィックスならtrue
        /// </summary>
        public static bool CheckIP(string addr, string len)
        {
            // The prefix text may have only one or two digits, so "032" and "-1" fail before
            // parsing.
            return len != null && Regex.IsMatch(len, "^[0-9]{1,2}$") && CheckIP(addr, int.Parse(len));
        }

        public static bool CheckIP(string addr, int len)
        {
            return 0 <= len && len <= 32 && addr != null
                && Regex.IsMatch(addr, @"^[0-9]{1,3}(\.[0-9]{1,3}){3}$")
                && addr.Split('.').All(c => int.Parse(c) <= 255);
        }

        /// <summary>
        /// 数値をドット区切りのアドレスにする
        /// </summary>
        public static string ToAddr(long num)
        {
            // Only the low 32 bits appear, since each shifted value is cut to one octet.
            return string.Join(".", new[] { 24, 16, 8, 0 }.Select(shift => (num >> shift) & 255));
        }
    }
}
