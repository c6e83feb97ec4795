/*
 * First of thirteen check stages. It reduces the seed modulo pdciqk(1011) and may end the whole
 * check early; otherwise it passes the reduced seed, key and context to LicenseCheckChain02.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain01
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1011);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(47)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(75) < (ulong)(long)xjirwm.pdciqk(629)) seed ^= (ulong)xjirwm.pdciqk(1012);
                // ToArray().Count() is the character count of the formatted remainder plus suffix.
                // When that is below pdciqk(7), the chain stops and returns pdciqk(0) != 0 as the
                // result.
                if (((seed % (ulong)(long)xjirwm.pdciqk(1013)).ToString(xjirwl.pdciqh(49020)) + xjirwl.pdciqh(48960)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain02.Check(seed, licenseKey, context);
        }
    }
}
