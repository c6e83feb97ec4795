/*
 * Ninth license gate, between LicenseGate08 and LicenseGate10, following the common pattern.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate09
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            // Without this reduction the threshold test would see the raw seed from LicenseGate08,
            // and both the path taken here and every value forwarded would change.
            seed = seed % ((ulong)vjruap.xybvfi(670));
            if (seed < ((decimal)(vjruap.xybvfi(146))))
            {
                if (seed % ((ulong)vjruap.xybvfi(671)) < ((ulong)vjruap.xybvfi(42))) seed = seed ^ (ulong)vjruap.xybvfi(672);
                string digits = (seed % ((ulong)vjruap.xybvfi(673))).ToString(vjruao.xybvff(46251));
                char[] chars = (digits + vjruao.xybvff(46240)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate10.Evaluate(seed, licenseKey, product);
        }
    }
}
