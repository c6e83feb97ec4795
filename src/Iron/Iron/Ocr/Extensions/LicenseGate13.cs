/*
 * Thirteenth license gate, between LicenseGate12 and LicenseGate14, with the chain's usual reduce,
 * probe and forward steps.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate13
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(686));
            if (seed < ((decimal)(vjruap.xybvfi(91))))
            {
                // The XOR is applied at most once per gate, and its result is what both the probe
                // below and LicenseGate14 receive.
                if (seed % ((ulong)vjruap.xybvfi(108)) < ((ulong)vjruap.xybvfi(120))) seed = seed ^ (ulong)vjruap.xybvfi(687);
                string digits = (seed % ((ulong)vjruap.xybvfi(688))).ToString(vjruao.xybvff(46387));
                char[] chars = (digits + vjruao.xybvff(46376)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate14.Evaluate(seed, licenseKey, product);
        }
    }
}
