/*
 * Eighteenth license gate, from LicenseGate17 to LicenseGate19.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate18
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(704));
            if (seed < ((decimal)(vjruap.xybvfi(93))))
            {
                // The bound for this test and the XOR mask are separate table entries, looked up
                // through vjruap.xybvfi on each call.
                if (seed % ((ulong)vjruap.xybvfi(95)) < ((ulong)vjruap.xybvfi(683))) seed = seed ^ (ulong)vjruap.xybvfi(705);
                string digits = (seed % ((ulong)vjruap.xybvfi(706))).ToString(vjruao.xybvff(46501));
                char[] chars = (digits + vjruao.xybvff(46547)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // LicenseGate19 receives the seed after this gate's modulo and possible XOR.
            return LicenseGate19.Evaluate(seed, licenseKey, product);
        }
    }
}
