/*
 * Sixth report stage. It applies the common reduce-and-test steps and, when it does not return,
 * forwards the seed, key and context to LicenseReportChain07.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain06
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            // If pdciqk(972) is zero, this modulo throws DivideByZeroException. No catch is shown
            // anywhere in the report chain.
            seed %= (ulong)(long)xjirwm.pdciqk(972);
            if (seed < (ulong)(long)xjirwm.pdciqk(973))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(974) < (ulong)(long)xjirwm.pdciqk(7)) seed ^= (ulong)xjirwm.pdciqk(975);
                if (((seed % (ulong)(long)xjirwm.pdciqk(976)).ToString(xjirwl.pdciqh(48750)).GetHashCode().ToString() + xjirwl.pdciqh(48674)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain07.Forward(seed, licenseKey, context);
        }
    }
}
