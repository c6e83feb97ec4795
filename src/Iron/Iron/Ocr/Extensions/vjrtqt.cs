/*
 * Another seed chain step: modulo, guarded XOR, hash-length test, then a call to vjrtqu.kdtsmx
 * with the reduced seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqt
    {
        internal static void ompakm(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1038);
            if (seed < (ulong)vjruap.xybvfi(1039))
            {
                // The seed is XORed only when its remainder by index 449's value is below index
                // 34's value.
                if (seed % (ulong)vjruap.xybvfi(449) < (ulong)vjruap.xybvfi(34)) seed = seed ^ (ulong)vjruap.xybvfi(1040);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1041)).ToString(vjruao.xybvff(44403)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44388)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqu.kdtsmx(seed, licenseKey, product);
        }
    }
}
