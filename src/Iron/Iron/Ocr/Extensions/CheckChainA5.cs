/*
 * Part of the A chain. The seed is reduced modulo vjruap.xybvfi(865), compared with a threshold,
 * and possibly XORed. A hash of its remainder then decides between an early message return and a
 * call to CheckChainA6.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA5
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(865));
            if (seed < (ulong)(vjruap.xybvfi(866)))
            {
                // The condition tests the remainder modulo vjruap.xybvfi(637), a different divisor
                // from the outer modulus, so the XOR depends on finer bits of the seed.
                if (seed % (ulong)(vjruap.xybvfi(637)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(867));
                int hash = (seed % (ulong)(vjruap.xybvfi(647))).ToString(vjruao.xybvff(44594)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44586)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44579),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA6.Evaluate(seed, text, target, out message);
        }
    }
}
