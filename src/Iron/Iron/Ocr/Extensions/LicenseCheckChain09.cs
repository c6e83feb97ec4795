/*
 * Ninth check stage. It may end the check with pdciqk(0) != 0; otherwise it hands the seed, key
 * and context to LicenseCheckChain10.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain09
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1037);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(75)))
            {
                // The XOR happens only when the seed modulo pdciqk(17) is below pdciqk(16).
                // Otherwise the seed passes through unchanged.
                if (seed % (ulong)(long)xjirwm.pdciqk(17) < (ulong)(long)xjirwm.pdciqk(16)) seed ^= (ulong)xjirwm.pdciqk(1038);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1039)).ToString(xjirwl.pdciqh(48151)) + xjirwl.pdciqh(48155)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain10.Check(seed, licenseKey, context);
        }
    }
}
