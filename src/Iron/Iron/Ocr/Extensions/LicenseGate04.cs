/*
 * Fourth license gate, taking the seed from LicenseGate03 and passing it, reduced and possibly
 * XORed, to LicenseGate05.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate04
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(650));
            if (seed < ((decimal)(vjruap.xybvfi(143))))
            {
                // The XOR mask is applied only when the remainder by one table value falls below
                // another, so it changes what every later gate sees.
                if (seed % ((ulong)vjruap.xybvfi(651)) < ((ulong)vjruap.xybvfi(652))) seed = seed ^ (ulong)vjruap.xybvfi(653);
                string digits = (seed % ((ulong)vjruap.xybvfi(654))).ToString(vjruao.xybvff(47077));
                char[] chars = (digits + vjruao.xybvff(46098)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            return LicenseGate05.Evaluate(seed, licenseKey, product);
        }
    }
}
