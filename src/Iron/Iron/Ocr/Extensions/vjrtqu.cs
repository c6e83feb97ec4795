/*
 * Narrows the seed through indexed vjruap.xybvfi values and continues the chain at vjrtqv.sashsi
 * unless the length test returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqu
    {
        internal static void kdtsmx(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1042);
            if (seed < (ulong)vjruap.xybvfi(1043))
            {
                if (seed % (ulong)vjruap.xybvfi(153) < (ulong)vjruap.xybvfi(33)) seed = seed ^ (ulong)vjruap.xybvfi(1044);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1045)).ToString(vjruao.xybvff(44434)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44423)).ToArray().Count();
                // The comparison against index 6 is the only exit condition; everything above it
                // only shapes the string being counted.
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqv.sashsi(seed, licenseKey, product);
        }
    }
}
