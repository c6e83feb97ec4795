/*
 * Chain stage that reduces the seed, may mask it, and either returns false with a formatted
 * message or forwards the value to ojvths.atottq.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthr
    {
        internal static bool frcqie(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            // The remainder is compared against a bound taken from the same table index as in
            // ojvthn, although the modulus differs.
            ywuhef %= (ulong)ojvtzi.wdvcwd(166);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(148))
            {
                if (ywuhef % (ulong)ojvtzi.wdvcwd(167) < (ulong)ojvtzi.wdvcwd(36))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(168);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(169)).ToString(ojvtzh.wdvcvz(41713)).GetHashCode();
                if (new string((hash + ojvtzh.wdvcvz(41719)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    // The message embeds the current reduced seed through string.Format.
                    ywuhei = string.Format(ojvtzh.wdvcvz(41726), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvths.atottq(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
