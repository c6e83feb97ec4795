/*
 * Fourth report stage. It reduces the seed modulo pdciqk(965) and either ends the report silently
 * or passes everything to LicenseReportChain05.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain04
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(965);
            if (seed < (ulong)(long)xjirwm.pdciqk(408))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(966) < (ulong)(long)xjirwm.pdciqk(4)) seed ^= (ulong)xjirwm.pdciqk(967);
                // A bare return here means nothing is reported and no value or exception reaches
                // the caller.
                if (((seed % (ulong)(long)xjirwm.pdciqk(250)).ToString(xjirwl.pdciqh(48770)).GetHashCode().ToString() + xjirwl.pdciqh(48774)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain05.Forward(seed, licenseKey, context);
        }
    }
}
