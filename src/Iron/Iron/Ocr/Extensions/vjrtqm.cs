/*
 * Applies the chain's usual modulo, XOR and length steps to the seed and then forwards it to
 * vjrtqn.tesvmy.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqm
    {
        internal static void txcjuy(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1008);
            if (seed < (ulong)vjruap.xybvfi(1009))
            {
                if (seed % (ulong)vjruap.xybvfi(1010) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(1011);
                // Index 967 is also used by vjrtqb for this divisor, so both links reduce by the
                // same looked-up value here.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(967)).ToString(vjruao.xybvff(44160)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44213)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqn.tesvmy(seed, licenseKey, product);
        }
    }
}
