/*
 * Static helpers that turn notation text into segment objects shared by the calculator and the
 * file search.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// 共用関数
    /// </summary>
    public static class COM
    {
        /// <summary>
        /// Prefix値をサブネットマスク値へ変換します。
        /// </summary>
        /// <param name="Prefix"></param>
        /// <returns></returns>
        public static string GetSubnetFromPrefix(int Prefix)
        {
            // Lengths outside 0 to 32 give null and not a mask.
            if (Prefix < 0 || Prefix > 32)
                return null;
            // This builds Prefix ones padded with zeros to 32 bits, cuts them into 8-bit groups
            // and reads each group as binary. For example, 20 gives 11111111, 11111111, 11110000
            // and 00000000, which are 255, 255, 240 and 0, joined as 255.255.240.0.
            List<int> intList = "".PadLeft(Prefix, '1').PadRight(32, '0')
                                    .SplitWithNum(8)
                                    .Select(c => Convert.ToInt32(c, 2)).ToList();

            return string.Join(".", intList);
        }

        /// <summary>
        /// IPv4のセグメント情報を作成します。
        /// </summary>
        /// <param name="network">分析対象のデータ</param>
        /// <param name="state">IPの内容 0:Prefix 1:Subnet 2:WildCard</param>
        /// <returns></returns>
        public static CSSeg GetCSSegIPv4(string network, int state = 0)
        {
            if (network.Null())
                return null;

            // A bare address without a slash is taken as a single host of length 32.
            if (!network.Contains("/"))
            {
                if (CSSeg.CheckIP(network, 32))
                    return new CSSeg(network, 32);
                else
                    return null;
            }

            // Only the first two slash-separated parts are used, so in a/b/c the part c is
            // ignored.
            string[] tmp = network.Split('/');
            string pfx = tmp[1];
            // In state 1 the part after the slash is read as a subnet mask, and in state 2 as a
            // wildcard, both converted to a prefix length. Any other state takes it as the prefix
            // length itself.
            if (state == 1)
                pfx = CCF.GetPrefix(tmp[1]);
            else if (state == 2)
                pfx = CCF.GetPrefixFromWild(tmp[1]);
            if (CSSeg.CheckIP(tmp[0], pfx))
            {
                return new CSSeg(tmp[0], pfx);
            }
            else
                return null;
        }

        /// <summary>
        /// IPv6のセグメント情報を作成します。
        /// </summary>
        /// <param name="network"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static CsIPv6seg GetCSSegIPv6(string network, int state = 0)
        {
            if (network.Null())
                return null;

            // A bare IPv6 address is taken as a single host of length 128. With a slash, the part
            // after it is used as the prefix length.
            if (!network.Contains("/"))
            {
                if (CsIPv6seg.CheckIP(network, "128"))
                    return new CsIPv6seg(network, "128");
                else
                    return null;
            }

            string[] tmp = network.Split('/');
            if (CsIPv6seg.CheckIP(tmp[0], tmp[1]))
            {
                return new CsIPv6seg(tmp[0], tmp[1]);
            }
            else
                return null;
        }
    }
}
