/*
 * One stage of a seeded chain. It reduces the seed by a modulus and may stop with false and a
 * formatted message. Otherwise it passes the seed, possibly changed, together with the untouched
 * string and ojvtgd to ojvthm.cvcaly.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthl
    {
        internal static bool bynvju(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            // With modulus m, a seed of m + 5 becomes 5. Values at or above the next bound skip
            // the test and go straight on.
            ywuhef %= (ulong)ojvtzi.wdvcwd(138);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(139))
            {
                if (ywuhef % (ulong)ojvtzi.wdvcwd(140) < (ulong)ojvtzi.wdvcwd(7))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(141);
                }
                // string.GetHashCode is not guaranteed stable across processes, so the length test
                // can give different results between runs.
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(19)).ToString(ojvtzh.wdvcvz(41478)).GetHashCode();
                if (new string((hash + ojvtzh.wdvcvz(41484)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41523), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvthm.cvcaly(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
