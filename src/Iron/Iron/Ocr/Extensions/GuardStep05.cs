/*
 * Last guard step; when the length test passes or is skipped it calls sdrtyh.xcefpd with the seed
 * after five rounds of reduction.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep05
    {
        internal static void Run(ulong seed, string key, sdrtqp kind)
        {
            seed %= (ulong)sdruhn.aaxlig(857);
            if (seed < (ulong)sdruhn.aaxlig(858))
            {
                if (seed % (ulong)sdruhn.aaxlig(859) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(860);
                }

                // The hash is only counted and never passed on, so it affects nothing but whether
                // this step returns early.
                var tamper = (seed % (ulong)sdruhn.aaxlig(757)).ToString(sdruhm.aaxlid(34259)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34282)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            sdrtyh.xcefpd(seed, key, kind);
        }
    }
}
