/*
 * Applies modulo, conditional XOR and a length test to the seed, then passes the reduced seed, not
 * the caller's value, on to vjrtqc.nnuplw.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqb
    {
        internal static void fxqllu(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(963);
            if (seed < (ulong)vjruap.xybvfi(964))
            {
                if (seed % (ulong)vjruap.xybvfi(965) < (ulong)vjruap.xybvfi(13)) seed = seed ^ (ulong)vjruap.xybvfi(966);
                // The hash's digits, plus a looked-up suffix, become the string whose length is
                // compared below.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(967)).ToString(vjruao.xybvff(44875)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44879)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqc.nnuplw(seed, licenseKey, product);
        }
    }
}
