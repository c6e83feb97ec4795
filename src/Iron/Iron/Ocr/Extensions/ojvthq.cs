/*
 * Chain stage that reduces and may mask the seed before either failing with a formatted message or
 * forwarding it to ojvthr.frcqie. It passes its string and ojvtgd arguments on untouched.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthq
    {
        internal static bool rwhkgf(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            ywuhef %= (ulong)ojvtzi.wdvcwd(161);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(162))
            {
                // XOR changes the value forwarded to later stages, not just the hash computed
                // here.
                if (ywuhef % (ulong)ojvtzi.wdvcwd(163) < (ulong)ojvtzi.wdvcwd(14))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(164);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(165)).ToString(ojvtzh.wdvcvz(41647)).GetHashCode();
                // The hash is taken from the text of the reduced value after a second modulus, so
                // many seeds share one hash input.
                if (new string((hash + ojvtzh.wdvcvz(41685)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41692), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvthr.frcqie(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
