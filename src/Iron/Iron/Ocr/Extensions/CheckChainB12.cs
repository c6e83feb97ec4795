/*
 * One B stage that changes the seed by modulo and an optional XOR. It can end the call chain
 * quietly after a hash-length test; otherwise it continues with CheckChainB13.Advance.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainB12
    {
        internal static void Advance(ulong seed, string text, vjrthw target)
        {
            seed %= (ulong)(vjruap.xybvfi(935));
            if (seed < (ulong)(vjruap.xybvfi(936)))
            {
                if (seed % (ulong)(vjruap.xybvfi(937)) < (ulong)(vjruap.xybvfi(33)))
                    seed ^= (ulong)(vjruap.xybvfi(938));
                int hash = (seed % (ulong)(vjruap.xybvfi(939))).ToString(vjruao.xybvff(44700)).GetHashCode();
                // Returning here means no later B stage runs and vjrtpz.cssvfb is never reached.
                if ((hash.ToString() + vjruao.xybvff(44675)).ToArray().Count() < vjruap.xybvfi(6))
                    return;
            }
            CheckChainB13.Advance(seed, text, target);
        }
    }
}
