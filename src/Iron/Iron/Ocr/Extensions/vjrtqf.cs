/*
 * Continues the chain by reducing the seed through looked-up constants and calling vjrtqg.clbuyg
 * unless the length test returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqf
    {
        internal static void vraxrk(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(982);
            if (seed < (ulong)vjruap.xybvfi(983))
            {
                // Whether the XOR changes the seed depends on its remainder, so two inputs can map
                // to the same value passed on.
                if (seed % (ulong)vjruap.xybvfi(984) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(985);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(876)).ToString(vjruao.xybvff(44996)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45043)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqg.clbuyg(seed, licenseKey, product);
        }
    }
}
