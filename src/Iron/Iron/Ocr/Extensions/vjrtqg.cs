/*
 * Reduces the seed with indexed vjruap.xybvfi values and passes the result, with licenseKey and
 * product unchanged, to vjrtqh.iftjnt.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqg
    {
        internal static void clbuyg(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(986);
            // Seeds at or above this lookup skip the block and go straight to the next link with
            // only the modulo applied.
            if (seed < (ulong)vjruap.xybvfi(987))
            {
                if (seed % (ulong)vjruap.xybvfi(626) < (ulong)vjruap.xybvfi(6)) seed = seed ^ (ulong)vjruap.xybvfi(988);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(989)).ToString(vjruao.xybvff(45027)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45031)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqh.iftjnt(seed, licenseKey, product);
        }
    }
}
