/*
 * One B stage. It changes the seed by modulo and a conditional XOR. It then either halts the chain
 * or hands the seed on to CheckChainB7.Advance, depending on a hash-length test.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB6
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(911));
            if (seed < (ulong)(vjruap.xybvfi(912)))
            {
                // The XOR happens only when the seed modulo vjruap.xybvfi(352) is below
                // vjruap.xybvfi(8).
                if (seed % (ulong)(vjruap.xybvfi(352)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(913));
                int hash = (seed % (ulong)(vjruap.xybvfi(914))).ToString(vjruao.xybvff(44981)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44971)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB7.Advance(seed, text, target);
        }
    }
}
