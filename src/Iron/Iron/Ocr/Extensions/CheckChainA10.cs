/*
 * One stage of the A chain. The seed is reduced modulo vjruap.xybvfi(885), optionally XORed, and
 * hashed. The hash can stop the chain with a message; otherwise the seed goes on to
 * CheckChainA11.Evaluate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA10
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(885));
            if (seed < (ulong)(vjruap.xybvfi(886)))
            {
                if (seed % (ulong)(vjruap.xybvfi(466)) < (ulong)(vjruap.xybvfi(4)))
                    seed ^= (ulong)(vjruap.xybvfi(887));
                // string.GetHashCode feeds the length test below, so whether this stage returns
                // early depends on that hash value as well as on the seed.
                int hash = (seed % (ulong)(vjruap.xybvfi(470))).ToString(vjruao.xybvff(44788)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44776)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(44827),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA11.Evaluate(seed, text, target, out message);
        }
    }
}
