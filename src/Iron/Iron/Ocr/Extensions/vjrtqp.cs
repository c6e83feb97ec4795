/*
 * Continues the chain: modulo, optional XOR and a length check on formatted hash text, followed by
 * a call to vjrtqq.cnsqfo.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqp
    {
        internal static void nvbdtc(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1022);
            // This range bound uses index 497, apart from the other consecutive lookups; values
            // below it enter the block.
            if (seed < (ulong)vjruap.xybvfi(497))
            {
                if (seed % (ulong)vjruap.xybvfi(1023) < (ulong)vjruap.xybvfi(4)) seed = seed ^ (ulong)vjruap.xybvfi(1024);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(343)).ToString(vjruao.xybvff(44270)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44307)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqq.cnsqfo(seed, licenseKey, product);
        }
    }
}
