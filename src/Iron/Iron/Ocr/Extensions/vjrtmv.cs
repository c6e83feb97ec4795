/*
 * Starts the license gate chain with the same reduce, probe and forward steps as the LicenseGate
 * classes, then hands the seed to LicenseGate02, whose successors end in LicenseGateFinal.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class vjrtmv
    {
        internal static bool vagrrw(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(640));
            if (seed < ((decimal)(vjruap.xybvfi(44))))
            {
                if (seed % ((ulong)vjruap.xybvfi(104)) < ((ulong)vjruap.xybvfi(560))) seed = seed ^ (ulong)vjruap.xybvfi(641);
                string digits = (seed % ((ulong)vjruap.xybvfi(642))).ToString(vjruao.xybvff(47067));
                char[] chars = (digits + vjruao.xybvff(47065)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Passes the reduced seed on, so LicenseGate02 starts from this gate's value.
            return LicenseGate02.Evaluate(seed, licenseKey, product);
        }
    }
}
