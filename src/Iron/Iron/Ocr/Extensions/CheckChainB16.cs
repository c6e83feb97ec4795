/*
 * Last stage of the B chain. It reduces and possibly XORs the seed and runs the hash-length test.
 * It either stops or passes the seed, text and target to vjrtpz.cssvfb.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB16
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(951));
            if (seed < (ulong)(vjruap.xybvfi(952)))
            {
                if (seed % (ulong)(vjruap.xybvfi(953)) < (ulong)(vjruap.xybvfi(35)))
                    seed ^= (ulong)(vjruap.xybvfi(549));
                int hash = (seed % (ulong)(vjruap.xybvfi(954))).ToString(vjruao.xybvff(44778)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44768)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            // This is reached only if no earlier B stage returned early.
            vjrtpz.cssvfb(seed, text, target);
        }
    }
}
