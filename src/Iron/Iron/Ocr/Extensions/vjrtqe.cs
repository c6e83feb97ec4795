/*
 * One step of the seed chain: modulo, then a guarded XOR and a length check, before the seed moves
 * on to vjrtqf.vraxrk.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqe
    {
        internal static void evlvbx(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(977);
            if (seed < (ulong)vjruap.xybvfi(978))
            {
                if (seed % (ulong)vjruap.xybvfi(979) < (ulong)vjruap.xybvfi(14)) seed = seed ^ (ulong)vjruap.xybvfi(980);
                // The format string comes from vjruao.xybvff, so the length of this text depends
                // on that lookup as well as on the seed.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(981)).ToString(vjruao.xybvff(44945)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44949)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqf.vraxrk(seed, licenseKey, product);
        }
    }
}
