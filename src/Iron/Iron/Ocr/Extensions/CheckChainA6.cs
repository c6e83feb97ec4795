/*
 * Repeats the stage pattern with its own constants. The seed is reduced and possibly XORed, a hash
 * of its remainder is length-tested, and a short result returns a seed message; otherwise
 * CheckChainA7.Evaluate continues with the updated seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA6
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(868));
            if (seed < (ulong)(vjruap.xybvfi(869)))
            {
                if (seed % (ulong)(vjruap.xybvfi(870)) < (ulong)(vjruap.xybvfi(33)))
                    seed ^= (ulong)(vjruap.xybvfi(871));
                int hash = (seed % (ulong)(vjruap.xybvfi(872))).ToString(vjruao.xybvff(44619)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44623)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    // On this path the out parameter is assigned before returning, as C# requires,
                    // and the next stage is never called.
                    message = string.Format(vjruao.xybvff(44670),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA7.Evaluate(seed, text, target, out message);
        }
    }
}
