/*
 * Eleventh license gate, between LicenseGate10 and LicenseGate12, same steps as the others.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate11
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(679));
            if (seed < ((decimal)(vjruap.xybvfi(141))))
            {
                if (seed % ((ulong)vjruap.xybvfi(92)) < ((ulong)vjruap.xybvfi(196))) seed = seed ^ (ulong)vjruap.xybvfi(680);
                // The format string and the suffix are separate table entries, so chars counts the
                // formatted remainder plus the suffix's characters.
                string digits = (seed % ((ulong)vjruap.xybvfi(681))).ToString(vjruao.xybvff(46327));
                char[] chars = (digits + vjruao.xybvff(46316)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Forwards to LicenseGate12 when no early return happened.
            return LicenseGate12.Evaluate(seed, licenseKey, product);
        }
    }
}
