/*
 * Takes the seed from the stage before it, reduces it, may XOR it, and hashes a remainder.
 * Depending on that hash it returns early with a formatted seed message or continues with
 * CheckChainA5.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA4
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(861));
            if (seed < (ulong)(vjruap.xybvfi(862)))
            {
                if (seed % (ulong)(vjruap.xybvfi(863)) < (ulong)(vjruap.xybvfi(14)))
                    seed ^= (ulong)(vjruap.xybvfi(864));
                int hash = (seed % (ulong)(vjruap.xybvfi(52))).ToString(vjruao.xybvff(44574)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44562)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    // The message embeds the seed after this stage's modulo and optional XOR, not
                    // the value passed in by the caller.
                    message = string.Format(vjruao.xybvff(44559),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA5.Evaluate(seed, text, target, out message);
        }
    }
}
