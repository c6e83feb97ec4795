/*
 * Applies the B-stage pattern: modulo, threshold, optional XOR, then a hash-length test. The call
 * either ends here or passes the seed, text and target to CheckChainB6.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB5
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(907));
            if (seed < (ulong)(vjruap.xybvfi(908)))
            {
                if (seed % (ulong)(vjruap.xybvfi(909)) < (ulong)(vjruap.xybvfi(33)))
                    seed ^= (ulong)(vjruap.xybvfi(910));
                // The remainder is formatted with a format string and hashed, and the digit count
                // of that hash picks the branch.
                int hash = (seed % (ulong)(vjruap.xybvfi(810))).ToString(vjruao.xybvff(44988)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(44978)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB6.Advance(seed, text, target);
        }
    }
}
