/*
 * Transforms the seed by modulo, conditional XOR and a length check, then passes it with
 * licenseKey and product to vjrtqy.ggcaiv.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqx
    {
        internal static void nudftq(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1055);
            if (seed < (ulong)vjruap.xybvfi(1056))
            {
                // The XOR is guarded by a remainder test, so only some seeds in range are flipped
                // before hashing and forwarding.
                if (seed % (ulong)vjruap.xybvfi(109) < (ulong)vjruap.xybvfi(14)) seed = seed ^ (ulong)vjruap.xybvfi(1057);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(457)).ToString(vjruao.xybvff(45008)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(45014)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqy.ggcaiv(seed, licenseKey, product);
        }
    }
}
