/*
 * One more link of the seed chain; after its modulo, XOR and length steps it calls vjrtqi.hlesdt
 * unless it returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqh
    {
        internal static void iftjnt(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(990);
            if (seed < (ulong)vjruap.xybvfi(991))
            {
                if (seed % (ulong)vjruap.xybvfi(992) < (ulong)vjruap.xybvfi(13)) seed = seed ^ (ulong)vjruap.xybvfi(993);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(379)).ToString(vjruao.xybvff(44060)).GetHashCode();
                // The count is of characters, so a negative hash adds one for its minus sign to
                // the length compared below.
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44033)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqi.hlesdt(seed, licenseKey, product);
        }
    }
}
