/*
 * Seed chain link: modulo, conditional XOR, then a hash-length check before the call to
 * vjrtqm.txcjuy that carries the chain forward.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtql
    {
        internal static void dwdyxc(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1004);
            if (seed < (ulong)vjruap.xybvfi(1005))
            {
                if (seed % (ulong)vjruap.xybvfi(1006) < (ulong)vjruap.xybvfi(8)) seed = seed ^ (ulong)vjruap.xybvfi(1007);
                // Only the remainder after a further modulo is formatted and hashed; the seed
                // passed on keeps its full reduced value.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(359)).ToString(vjruao.xybvff(44135)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44171)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqm.txcjuy(seed, licenseKey, product);
        }
    }
}
