/*
 * Fourth gate, fed by KeyGate03 and forwarding to KeyGate05, reducing and probing the seed like
 * the other KeyGate classes.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate04
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(723));
            if (seed < ((ulong)vjruap.xybvfi(724)))
            {
                if (seed % ((ulong)vjruap.xybvfi(725)) < ((ulong)vjruap.xybvfi(8))) seed = seed ^ (ulong)vjruap.xybvfi(726);
                // The seed is reduced once more before formatting, and the formatted text's string
                // hash is turned back into text, so chars holds the hash's digits, its sign if
                // negative, and the appended suffix.
                int hash = (seed % ((ulong)vjruap.xybvfi(727))).ToString(vjruao.xybvff(45858)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45862)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45904), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            return KeyGate05.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
