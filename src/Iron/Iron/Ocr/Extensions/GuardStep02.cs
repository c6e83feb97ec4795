/*
 * Second guard step, working on the seed as GuardStep01 already reduced it and forwarding its own
 * further reduction to GuardStep03.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep02
    {
        internal static void Run(ulong seed, string key, sdrtqp kind)
        {
            seed %= (ulong)sdruhn.aaxlig(847);
            if (seed < (ulong)sdruhn.aaxlig(848))
            {
                if (seed % (ulong)sdruhn.aaxlig(849) < (ulong)sdruhn.aaxlig(9))
                {
                    // The XOR runs after the bound check, so it can lift the seed above the bound,
                    // and GuardStep03 then receives that larger value.
                    seed ^= (ulong)sdruhn.aaxlig(228);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(691)).ToString(sdruhm.aaxlid(33796)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(33792)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            GuardStep03.Run(seed, key, kind);
        }
    }
}
