/*
 * Narrows the seed with indexed vjruap.xybvfi constants, then passes it to vjrtqr.pnyqsu unless
 * the length test returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqq
    {
        internal static void cnsqfo(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1025);
            if (seed < (ulong)vjruap.xybvfi(1026))
            {
                if (seed % (ulong)vjruap.xybvfi(1027) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(1028);
                // The suffix appended after the hash digits adds a fixed count, so only the digit
                // and sign count varies with the seed.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(917)).ToString(vjruao.xybvff(44299)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44351)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqr.pnyqsu(seed, licenseKey, product);
        }
    }
}
