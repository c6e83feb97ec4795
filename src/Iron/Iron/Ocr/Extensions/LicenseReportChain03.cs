/*
 * Third report stage. It follows the shared pattern of reducing, optionally XORing and testing the
 * length, and it forwards to LicenseReportChain04 unless it returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain03
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(960);
            // Unlike the check stages, this comparison uses the ulong values directly, with no
            // decimal conversion.
            if (seed < (ulong)(long)xjirwm.pdciqk(961))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(962) < (ulong)(long)xjirwm.pdciqk(16)) seed ^= (ulong)xjirwm.pdciqk(963);
                if (((seed % (ulong)(long)xjirwm.pdciqk(964)).ToString(xjirwl.pdciqh(48863)).GetHashCode().ToString() + xjirwl.pdciqh(48803)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain04.Forward(seed, licenseKey, context);
        }
    }
}
