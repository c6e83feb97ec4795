/*
 * Reduces the incoming seed, optionally XORs it, and length-tests a hash of its remainder. A short
 * result stops the B chain; otherwise CheckChainB8.Advance continues with the updated seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB7
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(915));
            if (seed < (ulong)(vjruap.xybvfi(916)))
            {
                if (seed % (ulong)(vjruap.xybvfi(917)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(918));
                int hash = (seed % (ulong)(vjruap.xybvfi(134))).ToString(vjruao.xybvff(44572)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44565)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            // The seed passed on is this stage's reduced and possibly XORed value.
            CheckChainB8.Advance(seed, text, target);
        }
    }
}
