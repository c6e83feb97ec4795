/*
 * First of five guard steps: it reduces the seed modulo a value from sdruhn.aaxlig, may XOR it,
 * may return early, and otherwise forwards seed, key and kind to GuardStep02.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep01
    {
        internal static void Run(ulong seed, string key, sdrtqp kind)
        {
            seed %= (ulong)sdruhn.aaxlig(843);
            if (seed < (ulong)sdruhn.aaxlig(844))
            {
                if (seed % (ulong)sdruhn.aaxlig(368) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(845);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(846)).ToString(sdruhm.aaxlid(33893)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(33916)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    // Returning here ends the guard chain, so neither GuardStep02 nor anything
                    // after it runs for this call.
                    return;
                }
            }
            GuardStep02.Run(seed, key, kind);
        }
    }
}
