/*
 * Chain stage that reduces the seed by its modulus and may mask it. It then either fails with a
 * formatted message or forwards the result to ojvthq.rwhkgf.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthp
    {
        internal static bool pqcyvr(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            // The reduction always runs, so even when the early-out is skipped the next stage
            // receives a value below this modulus.
            ywuhef %= (ulong)ojvtzi.wdvcwd(156);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(157))
            {
                if (ywuhef % (ulong)ojvtzi.wdvcwd(158) < (ulong)ojvtzi.wdvcwd(9))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(159);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(160)).ToString(ojvtzh.wdvcvz(41614)).GetHashCode();
                if (new string((hash + ojvtzh.wdvcvz(41652)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41659), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    // Returning false here ends the chain; no later stage runs.
                    return false;
                }
            }

            return ojvthq.rwhkgf(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
