/*
 * A B-chain stage with its own modulus, threshold and XOR constant. A hash-length test on a seed
 * remainder decides whether the chain stops or calls CheckChainB9.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB8
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(919));
            if (seed < (ulong)(vjruap.xybvfi(920)))
            {
                // This test divides by vjruap.xybvfi(502), separate from the outer modulus
                // vjruap.xybvfi(919).
                if (seed % (ulong)(vjruap.xybvfi(502)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(921));
                int hash = (seed % (ulong)(vjruap.xybvfi(922))).ToString(vjruao.xybvff(44604)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44592)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB9.Advance(seed, text, target);
        }
    }
}
