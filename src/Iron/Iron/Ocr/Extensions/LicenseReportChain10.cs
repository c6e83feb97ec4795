/*
 * Tenth report stage. Its steps match the other stages, and when it does not return early it hands
 * off to LicenseReportChain11.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain10
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(990);
            // Only reduced seeds below pdciqk(991) take the inner path. Larger ones pass on
            // unchanged.
            if (seed < (ulong)(long)xjirwm.pdciqk(991))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(992) < (ulong)(long)xjirwm.pdciqk(69)) seed ^= (ulong)xjirwm.pdciqk(993);
                if (((seed % (ulong)(long)xjirwm.pdciqk(720)).ToString(xjirwl.pdciqh(49144)).GetHashCode().ToString() + xjirwl.pdciqh(49148)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain11.Forward(seed, licenseKey, context);
        }
    }
}
