/*
 * Tenth license gate, from LicenseGate09 to LicenseGate11.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate10
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(674));
            if (seed < ((decimal)(vjruap.xybvfi(93))))
            {
                // Both sides of this test come from the table, so whether the XOR happens depends
                // only on the seed left by the reduction above.
                if (seed % ((ulong)vjruap.xybvfi(675)) < ((ulong)vjruap.xybvfi(676))) seed = seed ^ (ulong)vjruap.xybvfi(677);
                string digits = (seed % ((ulong)vjruap.xybvfi(678))).ToString(vjruao.xybvff(46293));
                char[] chars = (digits + vjruao.xybvff(46274)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // Passes the seed as reduced here, not as received.
            return LicenseGate11.Evaluate(seed, licenseKey, product);
        }
    }
}
