/*
 * Applies this stage's modulus and conditional XOR to the seed. It then stops the chain or
 * forwards the seed, text and target to CheckChainB12.Advance, depending on the length of a hash
 * string.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB11
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(931));
            if (seed < (ulong)(vjruap.xybvfi(932)))
            {
                // The XOR runs only when the seed modulo vjruap.xybvfi(139) is below
                // vjruap.xybvfi(8).
                if (seed % (ulong)(vjruap.xybvfi(139)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(933));
                int hash = (seed % (ulong)(vjruap.xybvfi(934))).ToString(vjruao.xybvff(44654)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44642)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB12.Advance(seed, text, target);
        }
    }
}
