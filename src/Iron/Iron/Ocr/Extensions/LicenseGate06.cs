/*
 * Sixth license gate, from LicenseGate05 to LicenseGate07, shaped like the rest of the chain.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate06
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(658));
            // The threshold is converted to decimal and the ulong seed is widened to match, so the
            // comparison is exact for any seed value.
            if (seed < ((decimal)(vjruap.xybvfi(50))))
            {
                if (seed % ((ulong)vjruap.xybvfi(659)) < ((ulong)vjruap.xybvfi(27))) seed = seed ^ (ulong)vjruap.xybvfi(660);
                string digits = (seed % ((ulong)vjruap.xybvfi(661))).ToString(vjruao.xybvff(46158));
                char[] chars = (digits + vjruao.xybvff(46203)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate07.Evaluate(seed, licenseKey, product);
        }
    }
}
