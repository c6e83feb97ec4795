/*
 * First stage of the B chain. It reduces and possibly XORs the seed, and a hash-length test either
 * stops the chain silently or passes the seed on to CheckChainB2.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB1
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(893));
            if (seed < (ulong)(vjruap.xybvfi(894)))
            {
                if (seed % (ulong)(vjruap.xybvfi(440)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(895));
                int hash = (seed % (ulong)(vjruap.xybvfi(896))).ToString(vjruao.xybvff(44914)).GetHashCode();
                // Advance returns nothing, so an early return ends the whole B chain with no
                // result or message.
                if ((hash.ToString() + vjruao.xybvff(44907)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }

            CheckChainB2.Advance(seed, text, target);
        }
    }
}
