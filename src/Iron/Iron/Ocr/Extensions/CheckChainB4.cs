/*
 * Brings the seed below this stage's modulus, may XOR it, and hashes a remainder. A short hash
 * string stops the chain; otherwise the seed moves on to CheckChainB5.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB4
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(903));
            // The seed was just reduced, so this threshold test only matters when it is smaller
            // than the modulus above.
            if (seed < (ulong)(vjruap.xybvfi(904)))
            {
                if (seed % (ulong)(vjruap.xybvfi(905)) < (ulong)(vjruap.xybvfi(6)))
                    seed ^= (ulong)(vjruap.xybvfi(906));
                int hash = (seed % (ulong)(vjruap.xybvfi(388))).ToString(vjruao.xybvff(44935)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44933)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB5.Advance(seed, text, target);
        }
    }
}
