/*
 * Takes the seed from CheckChainB8, reduces it, may XOR it, and hashes a remainder. The hash
 * either stops the chain or sends the seed on to CheckChainB10.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB9
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(923));
            if (seed < (ulong)(vjruap.xybvfi(924)))
            {
                if (seed % (ulong)(vjruap.xybvfi(120)) < (ulong)(vjruap.xybvfi(14)))
                    seed ^= (ulong)(vjruap.xybvfi(925));
                int hash = (seed % (ulong)(vjruap.xybvfi(926))).ToString(vjruao.xybvff(44589)).GetHashCode();
                // An early return here means no later B stage runs for this call.
                if ((hash.ToString() + vjruao.xybvff(44624)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB10.Advance(seed, text, target);
        }
    }
}
