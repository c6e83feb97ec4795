/*
 * Applies modulo and an optional XOR to the seed, checks a hash string's length, then calls
 * vjrtqw.livjnr.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqv
    {
        internal static void sashsi(ulong seed, string licenseKey, vjrthw product)
        {
            // Each link divides by its own lookup, so changing one index alters the seed every
            // later link receives.
            seed = seed % (ulong)vjruap.xybvfi(1046);
            if (seed < (ulong)vjruap.xybvfi(1047))
            {
                if (seed % (ulong)vjruap.xybvfi(1048) < (ulong)vjruap.xybvfi(33)) seed = seed ^ (ulong)vjruap.xybvfi(1049);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(785)).ToString(vjruao.xybvff(44962)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44960)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqw.livjnr(seed, licenseKey, product);
        }
    }
}
