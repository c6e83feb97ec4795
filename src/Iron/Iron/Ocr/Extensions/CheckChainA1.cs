/*
 * Brings the seed below a modulus, may XOR it with a constant, then hashes part of it. That hash
 * either ends the call here with a seed-based message or sends the changed seed, text and target
 * on to CheckChainA2.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA1
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(847));
            if (seed < (ulong)(vjruap.xybvfi(848)))
            {
                if (seed % (ulong)(vjruap.xybvfi(849)) < (ulong)(vjruap.xybvfi(35)))
                    seed ^= (ulong)(vjruap.xybvfi(850));
                int hash = (seed % (ulong)(vjruap.xybvfi(851))).ToString(vjruao.xybvff(45341)).GetHashCode();
                // The early return fires when the hash's decimal text plus the suffix string is
                // shorter than vjruap.xybvfi(6) characters; otherwise control falls through to the
                // next stage.
                if ((hash.ToString() + vjruao.xybvff(45418)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45412),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA2.Evaluate(seed, text, target, out message);
        }
    }
}
