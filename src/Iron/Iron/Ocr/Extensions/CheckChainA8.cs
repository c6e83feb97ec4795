/*
 * Reduces the incoming seed, XORs it when a remainder test passes, and hashes a further remainder.
 * A short hash string ends the call with a seed message; otherwise the seed passes to
 * CheckChainA9.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA8
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(877));
            if (seed < (ulong)(vjruap.xybvfi(878)))
            {
                if (seed % (ulong)(vjruap.xybvfi(879)) < (ulong)(vjruap.xybvfi(6)))
                    seed ^= (ulong)(vjruap.xybvfi(880));
                int hash = (seed % (ulong)(vjruap.xybvfi(144))).ToString(vjruao.xybvff(44730)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44734)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44712),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            // The text and target arguments pass through untouched. Only the seed is changed from
            // stage to stage, so each stage sees the value the earlier stages produced.
            return CheckChainA9.Evaluate(seed, text, target, out message);
        }
    }
}
