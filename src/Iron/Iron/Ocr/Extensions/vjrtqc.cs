/*
 * One link in a chain of seed transforms, each taking indexed constants from vjruap.xybvfi; this
 * one hands off to vjrtqd.kctmlf.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqc
    {
        internal static void nnuplw(ulong seed, string licenseKey, vjrthw product)
        {
            // After this modulo the seed is strictly less than the divisor, so the range test
            // below always sees a bounded value.
            seed = seed % (ulong)vjruap.xybvfi(968);
            if (seed < (ulong)vjruap.xybvfi(969))
            {
                if (seed % (ulong)vjruap.xybvfi(970) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(971);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(137)).ToString(vjruao.xybvff(44924)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44912)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqd.kctmlf(seed, licenseKey, product);
        }
    }
}
