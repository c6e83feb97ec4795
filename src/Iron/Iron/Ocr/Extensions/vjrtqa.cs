/*
 * One link of a chain that reduces the seed with indexed vjruap.xybvfi values and then calls
 * vjrtqb.fxqllu, unless it stops early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqa
    {
        internal static void hhqwfe(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(959);
            if (seed < (ulong)vjruap.xybvfi(960))
            {
                // The XOR runs only when the seed is below the first lookup and its remainder is
                // below the second, so most seeds reach the next call unchanged.
                if (seed % (ulong)vjruap.xybvfi(961) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(962);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(16)).ToString(vjruao.xybvff(44862)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44845)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqb.fxqllu(seed, licenseKey, product);
        }
    }
}
