/*
 * A B-chain stage. The seed is reduced, XORed when its remainder modulo vjruap.xybvfi(751) is
 * small, and hashed. The hash length decides between stopping and calling CheckChainB4.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB3
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(900));
            if (seed < (ulong)(vjruap.xybvfi(901)))
            {
                if (seed % (ulong)(vjruap.xybvfi(751)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(902));
                int hash = (seed % (ulong)(vjruap.xybvfi(651))).ToString(vjruao.xybvff(44951)).GetHashCode();
                // A hash string shorter than vjruap.xybvfi(6) characters ends the B chain at this
                // stage.
                if ((hash.ToString() + vjruao.xybvff(44940)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB4.Advance(seed, text, target);
        }
    }
}
