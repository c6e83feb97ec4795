/*
 * Forwards seed, licenseKey and product to vjrtqa.hhqwfe after reducing the seed with values
 * looked up by index from vjruap.xybvfi, unless an early-return test ends the chain here.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtpz
    {
        internal static void cssvfb(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(955);
            if (seed < (ulong)vjruap.xybvfi(956))
            {
                if (seed % (ulong)vjruap.xybvfi(957) < (ulong)vjruap.xybvfi(36)) seed = seed ^ (ulong)vjruap.xybvfi(958);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(860)).ToString(vjruao.xybvff(44808)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44812)).ToArray().Count();
                // The test uses only the character count of the hash text plus a suffix; when it
                // fires, no later link in the chain runs.
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqa.hhqwfe(seed, licenseKey, product);
        }
    }
}
