/*
 * Reduces and possibly XORs the seed, then uses a hash of its remainder to choose between
 * returning a formatted message at once and calling CheckChainA12.Evaluate with the same text and
 * target.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA11
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(888));
            if (seed < (ulong)(vjruap.xybvfi(889)))
            {
                // The XOR applies only when the seed's remainder falls under the small bound, so a
                // seed that skips it reaches the next stage unchanged apart from the modulo.
                if (seed % (ulong)(vjruap.xybvfi(890)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(891));
                int hash = (seed % (ulong)(vjruap.xybvfi(84))).ToString(vjruao.xybvff(44814)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44807)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44860),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA12.Evaluate(seed, text, target, out message);
        }
    }
}
