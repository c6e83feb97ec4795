/*
 * Continues the chain by reducing the seed with indexed constants and calling vjrtqz.nwlgdy unless
 * the length test stops it.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqy
    {
        internal static void ggcaiv(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1058);
            if (seed < (ulong)vjruap.xybvfi(1059))
            {
                if (seed % (ulong)vjruap.xybvfi(719) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(1060);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1061)).ToString(vjruao.xybvff(45001)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45007)).ToArray().Count();
                // When this returns, vjrtra.msccqr is not reached, so its flag and the call to
                // vjrtsa.oyaubg are both skipped.
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqz.nwlgdy(seed, licenseKey, product);
        }
    }
}
