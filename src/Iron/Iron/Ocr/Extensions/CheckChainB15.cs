/*
 * A stage that narrows the seed with a modulus and a threshold, optionally XORs it, and
 * length-tests a hash of its remainder. It either stops or forwards the seed to
 * CheckChainB16.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB15
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(947));
            if (seed < (ulong)(vjruap.xybvfi(948)))
            {
                if (seed % (ulong)(vjruap.xybvfi(949)) < (ulong)(vjruap.xybvfi(35)))
                    seed ^= (ulong)(vjruap.xybvfi(950));
                int hash = (seed % (ulong)(vjruap.xybvfi(125))).ToString(vjruao.xybvff(44750)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44797)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            // Only the seed changes along the B chain; text and target reach the next stage
            // untouched.
            CheckChainB16.Advance(seed, text, target);
        }
    }
}
