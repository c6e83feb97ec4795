/*
 * A chain step that narrows the seed by modulo, may XOR it, checks a string length, then calls
 * vjrtqk.xglgiv with the new seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqj
    {
        internal static void exopad(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(997);
            if (seed < (ulong)vjruap.xybvfi(998))
            {
                // The XOR is applied before the hash, so it affects both the early-return test and
                // the seed handed to the next link.
                if (seed % (ulong)vjruap.xybvfi(999) < (ulong)vjruap.xybvfi(27)) seed = seed ^ (ulong)vjruap.xybvfi(1000);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(834)).ToString(vjruao.xybvff(44120)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44109)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqk.xglgiv(seed, licenseKey, product);
        }
    }
}
