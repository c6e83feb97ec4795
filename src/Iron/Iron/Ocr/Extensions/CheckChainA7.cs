/*
 * A chain stage that changes the seed by modulo and a conditional XOR. It then either stops with a
 * message built from that seed or forwards the seed, text and target to CheckChainA8.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA7
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(873));
            // The threshold uses vjruap.xybvfi(173) while the modulus above uses
            // vjruap.xybvfi(873), so which seeds reach the inner block depends on both values.
            if (seed < (ulong)(vjruap.xybvfi(173)))
            {
                if (seed % (ulong)(vjruap.xybvfi(874)) < (ulong)(vjruap.xybvfi(4)))
                    seed ^= (ulong)(vjruap.xybvfi(875));
                int hash = (seed % (ulong)(vjruap.xybvfi(876))).ToString(vjruao.xybvff(44652)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44645)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44690),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA8.Evaluate(seed, text, target, out message);
        }
    }
}
