/*
 * Reduces the seed, may return early, and otherwise forwards it to LicenseGate03; unlike the
 * KeyGate classes it builds no message.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate02
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(643));
            // The ulong seed converts implicitly to decimal for this comparison, which is exact
            // for every ulong value.
            if (seed < ((decimal)(vjruap.xybvfi(50))))
            {
                if (seed % ((ulong)vjruap.xybvfi(59)) < ((ulong)vjruap.xybvfi(159))) seed = seed ^ (ulong)vjruap.xybvfi(644);
                string digits = (seed % ((ulong)vjruap.xybvfi(645))).ToString(vjruao.xybvff(47055));
                char[] chars = (digits + vjruao.xybvff(47053)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate03.Evaluate(seed, licenseKey, product);
        }
    }
}
