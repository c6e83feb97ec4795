/*
 * Seventh license gate, between LicenseGate06 and LicenseGate08.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate07
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(662));
            // When this branch returns early, the later gates and LicenseGateFinal are skipped,
            // and its value becomes the chain's result.
            if (seed < ((decimal)(vjruap.xybvfi(37))))
            {
                if (seed % ((ulong)vjruap.xybvfi(663)) < ((ulong)vjruap.xybvfi(136))) seed = seed ^ (ulong)vjruap.xybvfi(664);
                // Formats the seed as reduced by a second modulus; seed itself keeps its value for
                // forwarding.
                string digits = (seed % ((ulong)vjruap.xybvfi(665))).ToString(vjruao.xybvff(46188));
                char[] chars = (digits + vjruao.xybvff(46181)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate08.Evaluate(seed, licenseKey, product);
        }
    }
}
