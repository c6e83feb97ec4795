/*
 * Third gate of the chain from vjrtmv.vagrrw to LicenseGateFinal, same steps as LicenseGate02 with
 * its own table indexes.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate03
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(646));
            if (seed < ((decimal)(vjruap.xybvfi(109))))
            {
                if (seed % ((ulong)vjruap.xybvfi(647)) < ((ulong)vjruap.xybvfi(56))) seed = seed ^ (ulong)vjruap.xybvfi(648);
                // Here the reduced seed is formatted directly, without the string hash the KeyGate
                // classes use, so chars is its formatted text plus a suffix.
                string digits = (seed % ((ulong)vjruap.xybvfi(649))).ToString(vjruao.xybvff(47088));
                char[] chars = (digits + vjruao.xybvff(47094)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate04.Evaluate(seed, licenseKey, product);
        }
    }
}
