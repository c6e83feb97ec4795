/*
 * Seventeenth license gate, between LicenseGate16 and LicenseGate18, reducing and probing the seed
 * like its neighbours.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate17
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(700));
            if (seed < ((decimal)(vjruap.xybvfi(92))))
            {
                // The XOR here changes the seed that both the probe below and LicenseGate18 see.
                if (seed % ((ulong)vjruap.xybvfi(701)) < ((ulong)vjruap.xybvfi(114))) seed = seed ^ (ulong)vjruap.xybvfi(702);
                string digits = (seed % ((ulong)vjruap.xybvfi(703))).ToString(vjruao.xybvff(46523));
                char[] chars = (digits + vjruao.xybvff(46512)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Reached when the seed was not below the threshold or the probe text was long enough.
            return LicenseGate18.Evaluate(seed, licenseKey, product);
        }
    }
}
