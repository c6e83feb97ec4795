/*
 * Second B stage. It takes the seed from CheckChainB1, applies its own modulus and optional XOR,
 * and hashes a remainder. It then stops quietly or continues with CheckChainB3.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB2
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(897));
            if (seed < (ulong)(vjruap.xybvfi(898)))
            {
                // After the XOR the seed may exceed this stage's modulus; the next stage reduces
                // it again first.
                if (seed % (ulong)(vjruap.xybvfi(899)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(301));
                int hash = (seed % (ulong)(vjruap.xybvfi(744))).ToString(vjruao.xybvff(44897)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44958)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB3.Advance(seed, text, target);
        }
    }
}
