/*
 * A stage that narrows the seed with a modulus and a threshold test. It then either returns a
 * message built from the seed or hands the seed, text and target to CheckChainA4.Evaluate for
 * further checking.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA3
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(856));
            // Seeds at or above this threshold skip the XOR and hash entirely and go straight to
            // the next stage with only the modulo applied.
            if (seed < (ulong)(vjruap.xybvfi(857)))
            {
                if (seed % (ulong)(vjruap.xybvfi(858)) < (ulong)(vjruap.xybvfi(13)))
                    seed ^= (ulong)(vjruap.xybvfi(859));
                int hash = (seed % (ulong)(vjruap.xybvfi(860))).ToString(vjruao.xybvff(45515)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(45519)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45561),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA4.Evaluate(seed, text, target, out message);
        }
    }
}
