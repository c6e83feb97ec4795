/*
 * Reduces the incoming seed, checks it against a threshold, possibly XORs it, and hashes a
 * remainder. A short hash string stops here; otherwise CheckChainB14.Advance receives the seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB13
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(940));
            // Seeds at or above this threshold skip the XOR and hash and always continue to the
            // next stage.
            if (seed < (ulong)(vjruap.xybvfi(769)))
            {
                if (seed % (ulong)(vjruap.xybvfi(208)) < (ulong)(vjruap.xybvfi(27)))
                    seed ^= (ulong)(vjruap.xybvfi(941));
                int hash = (seed % (ulong)(vjruap.xybvfi(942))).ToString(vjruao.xybvff(44728)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44721)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB14.Advance(seed, text, target);
        }
    }
}
