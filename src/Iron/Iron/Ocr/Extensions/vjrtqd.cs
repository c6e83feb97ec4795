/*
 * Reduces the seed and continues the chain at vjrtqe.evlvbx, returning early without further calls
 * if the formatted hash text is too short.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqd
    {
        internal static void kctmlf(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(972);
            if (seed < (ulong)vjruap.xybvfi(973))
            {
                if (seed % (ulong)vjruap.xybvfi(974) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(975);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(976)).ToString(vjruao.xybvff(44899)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44903)).ToArray().Count();
                // An early return here skips every later link, including the final call from
                // vjrtra.msccqr.
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqe.evlvbx(seed, licenseKey, product);
        }
    }
}
