/*
 * Fifth license gate, between LicenseGate04 and LicenseGate06, with the reduce, probe and forward
 * steps of its neighbours.
 */
using System;
using System.Linq;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGate05
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            // A seed already under this gate's modulus comes through the reduction unchanged.
            seed = seed % ((ulong)vjruap.xybvfi(655));
            if (seed < ((decimal)(vjruap.xybvfi(103))))
            {
                if (seed % ((ulong)vjruap.xybvfi(161)) < ((ulong)vjruap.xybvfi(157))) seed = seed ^ (ulong)vjruap.xybvfi(656);
                string digits = (seed % ((ulong)vjruap.xybvfi(657))).ToString(vjruao.xybvff(46134));
                char[] chars = (digits + vjruao.xybvff(46170)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                    return vjruap.xybvfi(0) != 0;
            }
            // licenseKey and product are forwarded untouched; only seed changes from gate to gate.
            return LicenseGate06.Evaluate(seed, licenseKey, product);
        }
    }
}
