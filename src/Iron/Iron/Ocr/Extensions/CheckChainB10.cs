/*
 * A B-chain stage. The seed is reduced, XORed when a remainder is small, and hashed. A short hash
 * string ends the chain; otherwise CheckChainB11.Advance gets the updated seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB10
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(927));
            if (seed < (ulong)(vjruap.xybvfi(746)))
            {
                if (seed % (ulong)(vjruap.xybvfi(928)) < (ulong)(vjruap.xybvfi(4)))
                    seed ^= (ulong)(vjruap.xybvfi(929));
                int hash = (seed % (ulong)(vjruap.xybvfi(930))).ToString(vjruao.xybvff(44617)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44614)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            // The seed passed on is the value after this stage's modulo and optional XOR.
            CheckChainB11.Advance(seed, text, target);
        }
    }
}
