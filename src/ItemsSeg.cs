/*
 * Keeps a host count, a prefix length and a segment count as integers, shown as strings. Setting
 * Hosts derives Prefix, and setting Prefix derives Hosts, so whichever was set last decides both.
 * Text that does not parse is ignored.
 */
using System;
using System.Text.RegularExpressions;

namespace IpCalc
{
    public class ItemsSeg
    {
        public string Hosts
        {
            get { return _Hosts.ToString(); }
            set { SetHosts(value); }
        }

        public string Prefix
        {
            get { return _Prefix.ToString(); }
            set { SetPrefix(value); }
        }

        public string Segs
        {
            get { return _Segs.ToString(); }
            set { SetSegs(value); }
        }

        public int SegsCnt
        {
            get { return _Segs; }
        }

        private int _Hosts = 0;
        private int _Prefix = 0;
        private int _Segs = 1;

        public long GetRequiredNodes()
        {
            if (_Prefix == 0 || _Segs == 0)
            {
                return 0;
            }

            // Builds 2^(32-prefix) as a "1" followed by zeros: prefix 24 gives 256, times the
            // segment count.
            return Convert.ToInt64("1".PadRight(33 - _Prefix, '0'), 2) * _Segs;
        }

        private void SetSegs(String value)
        {
            var _intValue = 0;

            // There is no range check here. Zero is accepted, and it makes GetRequiredNodes return
            // 0.
            if (Int32.TryParse(value, out _intValue))
            {
                _Segs = _intValue;
            }
        }

        private void SetPrefix(String value)
        {
            var _intValue = 0;

            if (Int32.TryParse(value, out _intValue))
            {
                // Values outside 1 to 32 are ignored.
                if (0 < _intValue && _intValue <= 32)
                {
                    _Prefix = _intValue;

                    var _rawHosts = Convert.ToInt64("1".PadRight(33 - _intValue, '0'), 2);

                    // /32 has one address and counts as one host, while /31 yields 0 hosts.
                    if (_rawHosts < 2)
                    {
                        _Hosts = 1;
                    }
                    else
                    {
                        // Leaves out the network and broadcast addresses: /24 gives 254.
                        _Hosts = (int)(_rawHosts - 2);
                    }
                }
            }
        }

        private void SetHosts(String value)
        {
            var _intValue = 0;

            if (Int32.TryParse(value, out _intValue))
            {
                // 0 clears both values, 1 maps to /32, and negative numbers are ignored.
                if (_intValue == 0)
                {
                    _Hosts = 0;
                    _Prefix = 0;
                }
                else if (_intValue == 1)
                {
                    _Hosts = 1;
                    _Prefix = 32;
                }
                else if (_intValue > 1)
                {
                    _Hosts = _intValue;

                    // Adds 2 addresses, then counts binary digits. 254 becomes 256, "100000000",
                    // an exact power of two, so 33-9 gives /24. 255 becomes 257, so 32-9 gives
                    // /23.
                    var _rawHosts = Convert.ToString(_intValue + 2, 2);
                    int _prefix = 0;

                    if (Regex.IsMatch(_rawHosts, @"^10+$"))
                    {
                        _prefix = 33 - _rawHosts.Length;
                    }
                    else
                    {
                        _prefix = 32 - _rawHosts.Length;
                    }

                    // A result of zero or less keeps the old prefix, though Hosts has already
                    // changed.
                    if (_prefix > 0)
                    {
                        _Prefix = _prefix;
                    }
                }
            }
        }
    }
}
