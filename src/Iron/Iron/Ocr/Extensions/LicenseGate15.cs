/*
 * Fifteenth license gate, between LicenseGate14 and LicenseGate16, following the same pattern.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate15
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(692));
            if (seed < ((decimal)(vjruap.xybvfi(82))))
            {
                if (seed % ((ulong)vjruap.xybvfi(693)) < ((ulong)vjruap.xybvfi(600))) seed = seed ^ (ulong)vjruap.xybvfi(694);
                string digits = (seed % ((ulong)vjruap.xybvfi(695))).ToString(vjruao.xybvff(46463));
                // Appending the suffix before counting means the check counts formatted digits and
                // suffix together.
                char[] chars = (digits + vjruao.xybvff(46453)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Continues to LicenseGate16 unless the early return above was taken.
            return LicenseGate16.Evaluate(seed, licenseKey, product);
        }
    }
}
