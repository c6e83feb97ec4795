/*
 * Fourteenth license gate, from LicenseGate13 to LicenseGate15.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate14
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(689));
            // This gate and LicenseGate15 read the same threshold entry, but each compares it
            // against a seed reduced by a different modulus entry.
            if (seed < ((decimal)(vjruap.xybvfi(82))))
            {
                if (seed % ((ulong)vjruap.xybvfi(17)) < ((ulong)vjruap.xybvfi(630))) seed = seed ^ (ulong)vjruap.xybvfi(690);
                string digits = (seed % ((ulong)vjruap.xybvfi(691))).ToString(vjruao.xybvff(46429));
                char[] chars = (digits + vjruao.xybvff(46410)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // The seed forwarded here is what LicenseGate15 reduces again.
            return LicenseGate15.Evaluate(seed, licenseKey, product);
        }
    }
}
