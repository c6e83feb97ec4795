/*
 * One link of the seed chain that calls vjrtqo.ncqhck after reducing the seed, unless the string
 * length test ends the chain.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtqn
    {
        internal static void tesvmy(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1012);
            if (seed < (ulong)vjruap.xybvfi(1013))
            {
                if (seed % (ulong)vjruap.xybvfi(1014) < (ulong)vjruap.xybvfi(33)) seed = seed ^ (ulong)vjruap.xybvfi(1015);
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1016)).ToString(vjruao.xybvff(44194)).GetHashCode();
                var crazyYYY = (crazyXXX.ToString() + vjruao.xybvff(44247)).ToArray().Count();
                // Returning here ends the whole chain silently, since the method is void and
                // nothing reports the stop to the caller.
                if (crazyYYY < vjruap.xybvfi(6)) return;
            }
            vjrtqo.ncqhck(seed, licenseKey, product);
        }
    }
}
