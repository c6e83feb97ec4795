/*
 * Last modulo and XOR link of the void chain; it passes the seed to vjrtra.msccqr, where the chain
 * ends.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqz
    {
        internal static void nwlgdy(ulong seed, string licenseKey, vjrthw product)
        {
            // The seed reaching vjrtra has been reduced by every earlier link's modulo in order,
            // starting at vjrtpz.
            seed = seed % (ulong)vjruap.xybvfi(1062);
            if (seed < (ulong)vjruap.xybvfi(1063))
            {
                if (seed % (ulong)vjruap.xybvfi(747) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(1064);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1065)).ToString(vjruao.xybvff(44998)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45050)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtra.msccqr(seed, licenseKey, product);
        }
    }
}
