/*
 * Chain stage that applies its own modulus, bound and mask to the seed. It either returns false
 * with a formatted message or forwards the reduced value to ojvthp.pqcyvr.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvtho
    {
        internal static bool rbjykr(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            ywuhef %= (ulong)ojvtzi.wdvcwd(151);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(152))
            {
                // Masking depends on the residue of the already reduced seed, so the earlier
                // stages decide whether this branch runs.
                if (ywuhef % (ulong)ojvtzi.wdvcwd(153) < (ulong)ojvtzi.wdvcwd(68))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(154);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(155)).ToString(ojvtzh.wdvcvz(41580)).GetHashCode();
                // The outcome of this length test depends on a per-process string hash, not only
                // on the seed.
                if (new string((hash + ojvtzh.wdvcvz(41618)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41625), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvthp.pqcyvr(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
