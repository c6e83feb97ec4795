/*
 * Eighth license gate, from LicenseGate07 to LicenseGate09; reduce, probe and forward as elsewhere
 * in the chain.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate08
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            // After this line the seed is below this gate's constant, unless the XOR a few lines
            // down raises it again.
            seed = seed % ((ulong)vjruap.xybvfi(666));
            if (seed < ((decimal)(vjruap.xybvfi(123))))
            {
                if (seed % ((ulong)vjruap.xybvfi(667)) < ((ulong)vjruap.xybvfi(44))) seed = seed ^ (ulong)vjruap.xybvfi(668);
                string digits = (seed % ((ulong)vjruap.xybvfi(669))).ToString(vjruao.xybvff(46222));
                char[] chars = (digits + vjruao.xybvff(46215)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate09.Evaluate(seed, licenseKey, product);
        }
    }
}
