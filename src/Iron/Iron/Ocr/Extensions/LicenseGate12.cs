/*
 * Twelfth license gate, from LicenseGate11 to LicenseGate13.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate12
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(682));
            // Seeds at or above the threshold skip the whole probe block, including the XOR, and
            // go straight to LicenseGate13 with only the modulo applied.
            if (seed < ((decimal)(vjruap.xybvfi(54))))
            {
                if (seed % ((ulong)vjruap.xybvfi(683)) < ((ulong)vjruap.xybvfi(158))) seed = seed ^ (ulong)vjruap.xybvfi(684);
                string digits = (seed % ((ulong)vjruap.xybvfi(685))).ToString(vjruao.xybvff(46353));
                char[] chars = (digits + vjruao.xybvff(46350)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate13.Evaluate(seed, licenseKey, product);
        }
    }
}
