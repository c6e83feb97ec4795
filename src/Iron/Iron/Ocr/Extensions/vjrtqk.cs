/*
 * Reduces the seed through indexed vjruap.xybvfi values and passes it on to vjrtql.dwdyxc, unless
 * the length test returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqk
    {
        internal static void xglgiv(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1001);
            if (seed < (ulong)vjruap.xybvfi(1002))
            {
                // This link reuses index 992 as its divisor, the same lookup vjrtqh uses, so both
                // links test against one value.
                if (seed % (ulong)vjruap.xybvfi(992) < (ulong)vjruap.xybvfi(14)) seed = seed ^ (ulong)vjruap.xybvfi(1003);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(928)).ToString(vjruao.xybvff(44101)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44142)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtql.dwdyxc(seed, licenseKey, product);
        }
    }
}
