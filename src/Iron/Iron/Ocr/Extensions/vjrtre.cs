/*
 * Reduces the seed with looked-up constants and returns vjrtrf.gyrrly's result, or returns early
 * when the formatted string is short.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtre
    {
        internal static bool ujoaix(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1073);
            if ((decimal)seed < new decimal(vjruap.xybvfi(129)))
            {
                if (seed % (ulong)vjruap.xybvfi(939) < (ulong)vjruap.xybvfi(878)) seed = seed ^ (ulong)vjruap.xybvfi(1074);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1075)).ToString(vjruao.xybvff(44122));
                var crazyYYY = (crazyXXX + vjruao.xybvff(44126)).ToArray().Count();
                // The early return gives the comparison of index 0's value with zero, the same
                // value used by vjrtrc and vjrtrd.
                if (crazyYYY < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
            }
            return vjrtrf.gyrrly(seed, licenseKey, product);
        }
    }
}
