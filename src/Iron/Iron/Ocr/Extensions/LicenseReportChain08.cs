/*
 * Eighth report stage. It follows the same pattern and continues into LicenseReportChain09 with
 * the possibly XORed seed when it does not exit.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain08
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(981);
            if (seed < (ulong)(long)xjirwm.pdciqk(982))
            {
                // The XOR changes the seed that later stages receive, so it affects every later
                // reduction.
                if (seed % (ulong)(long)xjirwm.pdciqk(358) < (ulong)(long)xjirwm.pdciqk(37)) seed ^= (ulong)xjirwm.pdciqk(983);
                if (((seed % (ulong)(long)xjirwm.pdciqk(984)).ToString(xjirwl.pdciqh(48698)).GetHashCode().ToString() + xjirwl.pdciqh(48653)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain09.Forward(seed, licenseKey, context);
        }
    }
}
