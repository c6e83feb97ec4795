/*
 * Fifth report stage. It reduces the seed, may alter it with an XOR, and continues to
 * LicenseReportChain06 when the length test does not stop it.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain05
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(968);
            if (seed < (ulong)(long)xjirwm.pdciqk(969))
            {
                // The XOR runs only for seeds whose remainder modulo pdciqk(970) is below
                // pdciqk(4).
                if (seed % (ulong)(long)xjirwm.pdciqk(970) < (ulong)(long)xjirwm.pdciqk(4)) seed ^= (ulong)xjirwm.pdciqk(971);
                if (((seed % (ulong)(long)xjirwm.pdciqk(856)).ToString(xjirwl.pdciqh(48739)).GetHashCode().ToString() + xjirwl.pdciqh(48743)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain06.Forward(seed, licenseKey, context);
        }
    }
}
