/*
 * Sixteenth license gate, from LicenseGate15 to LicenseGate17.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate16
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(696));
            // The seed on the left converts to decimal implicitly, matching the decimal cast of
            // the threshold on the right.
            if (seed < ((decimal)(vjruap.xybvfi(29))))
            {
                if (seed % ((ulong)vjruap.xybvfi(697)) < ((ulong)vjruap.xybvfi(130))) seed = seed ^ (ulong)vjruap.xybvfi(698);
                // Uses the remainder by a second modulus only for the probe text; seed itself is
                // not changed here.
                string digits = (seed % ((ulong)vjruap.xybvfi(699))).ToString(vjruao.xybvff(46494));
                char[] chars = (digits + vjruao.xybvff(46486)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Forwards seed as this gate leaves it.
            return LicenseGate17.Evaluate(seed, licenseKey, product);
        }
    }
}
