/*
 * A link of the seed chain that transforms the value by modulo and XOR before calling
 * vjrtqs.ymgkhq with it.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqr
    {
        internal static void pnyqsu(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1029);
            if (seed < (ulong)vjruap.xybvfi(1030))
            {
                // Uses index 6 as the remainder threshold, the same lookup that sets the length
                // limit for the early return below.
                if (seed % (ulong)vjruap.xybvfi(1031) < (ulong)vjruap.xybvfi(6)) seed = seed ^ (ulong)vjruap.xybvfi(1032);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1033)).ToString(vjruao.xybvff(44340)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44376)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqs.ymgkhq(seed, licenseKey, product);
        }
    }
}
