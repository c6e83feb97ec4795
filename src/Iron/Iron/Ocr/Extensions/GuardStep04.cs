/*
 * Fourth guard step; key and kind are not read here, only carried on to GuardStep05 and beyond.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep04
    {
        internal static void Run(ulong seed, string key, sdrtqp kind)
        {
            seed %= (ulong)sdruhn.aaxlig(853);
            // Seeds at or above this bound skip the XOR and the length test and go straight to
            // GuardStep05 with only the modulo applied.
            if (seed < (ulong)sdruhn.aaxlig(854))
            {
                if (seed % (ulong)sdruhn.aaxlig(855) < (ulong)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(856);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(316)).ToString(sdruhm.aaxlid(34255)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34268)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            GuardStep05.Run(seed, key, kind);
        }
    }
}
