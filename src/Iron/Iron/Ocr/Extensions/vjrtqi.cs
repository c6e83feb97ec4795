/*
 * Transforms the seed with looked-up constants and forwards it to vjrtqj.exopad, stopping the
 * chain if the built string is short.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqi
    {
        internal static void hlesdt(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(994);
            if (seed < (ulong)vjruap.xybvfi(995))
            {
                if (seed % (ulong)vjruap.xybvfi(996) < (ulong)vjruap.xybvfi(34)) seed = seed ^ (ulong)vjruap.xybvfi(116);
                // This link takes its XOR mask from index 116 instead of a value next to its other
                // lookups; the mask value itself is not shown.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(939)).ToString(vjruao.xybvff(44094)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44067)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqj.exopad(seed, licenseKey, product);
        }
    }
}
