/*
 * Reduces the seed with looked-up constants and hands seed, licenseKey and product on to
 * vjrtqp.nvbdtc if no early return fires.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqo
    {
        internal static void ncqhck(ulong seed, string licenseKey, vjrthw product)
        {
            // The seed is narrowed again; each link's modulo is applied to the previous link's
            // output, so the ranges compound along the chain.
            seed = seed % (ulong)vjruap.xybvfi(1017);
            if (seed < (ulong)vjruap.xybvfi(1018))
            {
                if (seed % (ulong)vjruap.xybvfi(1019) < (ulong)vjruap.xybvfi(27)) seed = seed ^ (ulong)vjruap.xybvfi(1020);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1021)).ToString(vjruao.xybvff(44236)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44273)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqp.nvbdtc(seed, licenseKey, product);
        }
    }
}
