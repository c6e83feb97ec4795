/*
 * One A stage. It applies a modulus, a threshold, an optional XOR and a hash-length test to the
 * seed. It returns a formatted message when the test passes and otherwise calls
 * CheckChainA10.Evaluate with the current seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA9
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(881));
            if (seed < (ulong)(vjruap.xybvfi(882)))
            {
                if (seed % (ulong)(vjruap.xybvfi(883)) < (ulong)(vjruap.xybvfi(8)))
                    seed ^= (ulong)(vjruap.xybvfi(884));
                // The remainder is formatted with a format string, hashed, and the hash's digit
                // count decides the branch below.
                int hash = (seed % (ulong)(vjruap.xybvfi(209))).ToString(vjruao.xybvff(44761)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44758)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44748),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA10.Evaluate(seed, text, target, out message);
        }
    }
}
