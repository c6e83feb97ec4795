/*
 * Second check stage. It reduces the seed modulo pdciqk(1014) and can end the check with a fixed
 * result; otherwise it forwards the seed, key and context to LicenseCheckChain03.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain02
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1014);
            // The seed is widened to decimal for this comparison, and decimal holds every ulong
            // value exactly, so the test is a plain numeric one.
            if ((decimal)seed < new decimal(xjirwm.pdciqk(70)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(553) < (ulong)(long)xjirwm.pdciqk(192)) seed ^= (ulong)xjirwm.pdciqk(1015);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1016)).ToString(xjirwl.pdciqh(48979)) + xjirwl.pdciqh(48941)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain03.Check(seed, licenseKey, context);
        }
    }
}
