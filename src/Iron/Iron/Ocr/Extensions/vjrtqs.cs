/*
 * Reduces the seed with looked-up constants and forwards seed, licenseKey and product to
 * vjrtqt.ompakm unless it returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqs
    {
        internal static void ymgkhq(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1034);
            if (seed < (ulong)vjruap.xybvfi(1035))
            {
                if (seed % (ulong)vjruap.xybvfi(1036) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(1037);
                // Changing the format lookup index changes the text length and so can change
                // whether this link stops the chain.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(676)).ToString(vjruao.xybvff(44369)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44410)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqt.ompakm(seed, licenseKey, product);
        }
    }
}
