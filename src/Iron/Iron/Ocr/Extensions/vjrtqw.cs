/*
 * Seed chain link that reduces the value with looked-up constants and hands it to vjrtqx.nudftq if
 * the chain continues.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqw
    {
        internal static void livjnr(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1050);
            if (seed < (ulong)vjruap.xybvfi(1051))
            {
                if (seed % (ulong)vjruap.xybvfi(1052) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(1053);
                // Hash text here comes from formatting the remainder with a format string fetched
                // from vjruao.xybvff.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1054)).ToString(vjruao.xybvff(45019)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45017)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqx.nudftq(seed, licenseKey, product);
        }
    }
}
