/*
 * Last numbered license gate; after the usual steps it forwards seed, key and product to
 * LicenseGateFinal rather than another numbered gate.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate19
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % ((ulong)vjruap.xybvfi(707));
            if (seed < ((decimal)(vjruap.xybvfi(79))))
            {
                if (seed % ((ulong)vjruap.xybvfi(708)) < ((ulong)vjruap.xybvfi(121))) seed = seed ^ (ulong)vjruap.xybvfi(709);
                string digits = (seed % ((ulong)vjruap.xybvfi(710))).ToString(vjruao.xybvff(46532));
                char[] chars = (digits + vjruao.xybvff(46589)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // The seed handed on gets a time-based offset in LicenseGateFinal, so the values
            // computed across the chain feed into that step.
            return LicenseGateFinal.Evaluate(seed, licenseKey, product);
        }
    }
}
