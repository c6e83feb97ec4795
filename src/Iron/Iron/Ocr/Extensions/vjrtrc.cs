/*
 * First link of the bool chain: it reduces the seed with indexed vjruap.xybvfi values, may return
 * early, and otherwise returns the result of vjrtrd.hlxqfr.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtrc
    {
        internal static bool ikcqao(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1067);
            // Casting to decimal keeps any ulong value exact, so large seeds compare correctly
            // against the looked-up bound.
            if ((decimal)seed < new decimal(vjruap.xybvfi(136)))
            {
                if (seed % (ulong)vjruap.xybvfi(159) < (ulong)vjruap.xybvfi(697)) seed = seed ^ (ulong)vjruap.xybvfi(1068);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1069)).ToString(vjruao.xybvff(44062));
                var crazyYYY = (crazyXXX + vjruao.xybvff(44050)).ToArray().Count();
                // The early result is whether index 0's value is nonzero, and no later link runs.
                if (crazyYYY < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
            }
            return vjrtrd.hlxqfr(seed, licenseKey, product);
        }
    }
}
