/*
 * Thirteenth report stage. It keeps the same structure and, when it does not exit early, forwards
 * the seed, key and context to LicenseReportChain14.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain13
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1002);
            // The bound pdciqk(1003) decides which seeds are tested. Any other seed goes straight
            // on to the next stage.
            if (seed < (ulong)(long)xjirwm.pdciqk(1003))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(654) < (ulong)(long)xjirwm.pdciqk(18)) seed ^= (ulong)xjirwm.pdciqk(1004);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1005)).ToString(xjirwl.pdciqh(49070)).GetHashCode().ToString() + xjirwl.pdciqh(49079)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain14.Forward(seed, licenseKey, context);
        }
    }
}
