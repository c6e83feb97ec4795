/*
 * Applies the same reduce, maybe-XOR and hash steps as the other A stages, with its own constants.
 * A short hash string ends the call with a seed message; otherwise CheckChainA3.Evaluate receives
 * the resulting seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA2
    {
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed %= (ulong)(vjruap.xybvfi(852));
            if (seed < (ulong)(vjruap.xybvfi(853)))
            {
                // After the XOR the seed may exceed this stage's modulus; each following stage
                // reduces it again with its own modulus before testing it.
                if (seed % (ulong)(vjruap.xybvfi(854)) < (ulong)(vjruap.xybvfi(12)))
                    seed ^= (ulong)(vjruap.xybvfi(623));
                int hash = (seed % (ulong)(vjruap.xybvfi(855))).ToString(vjruao.xybvff(45445)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(45497)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45483),seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            return CheckChainA3.Evaluate(seed, text, target, out message);
        }
    }
}
