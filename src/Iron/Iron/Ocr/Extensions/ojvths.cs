/*
 * Chain stage that reduces the seed once more and may mask it. It either returns false with a
 * formatted message or hands the result to ojvtht.rhjwao.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvths
    {
        internal static bool atottq(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            // The seed arriving here has already been reduced by every earlier modulus, so this
            // step may leave it unchanged.
            ywuhef %= (ulong)ojvtzi.wdvcwd(170);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(171))
            {
                if (ywuhef % (ulong)ojvtzi.wdvcwd(172) < (ulong)ojvtzi.wdvcwd(17))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(173);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(174)).ToString(ojvtzh.wdvcvz(41747)).GetHashCode();
                if (new string((hash + ojvtzh.wdvcvz(41753)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41728), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            // Every stage in the chain forwards the string and ojvtgd arguments untouched until
            // this call.
            return ojvtht.rhjwao(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
