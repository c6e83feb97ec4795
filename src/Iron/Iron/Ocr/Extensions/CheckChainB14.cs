/*
 * Repeats the B-stage steps with its own constants. It reduces the seed, may XOR it, and runs a
 * hash-length test that either halts the chain or hands off to CheckChainB15.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB14
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(943));
            if (seed < (ulong)(vjruap.xybvfi(944)))
            {
                if (seed % (ulong)(vjruap.xybvfi(945)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(946));
                // The remainder here uses vjruap.xybvfi(110), a different divisor from the XOR
                // test above.
                int hash = (seed % (ulong)(vjruap.xybvfi(110))).ToString(vjruao.xybvff(44763)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44767)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB15.Advance(seed, text, target);
        }
    }
}
