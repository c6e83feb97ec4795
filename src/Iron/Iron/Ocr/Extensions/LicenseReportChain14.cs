/*
 * Last report stage. After the usual reduce-and-test steps, it hands the seed, key and context to
 * LicenseReportGate.Forward.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain14
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1006);
            if (seed < (ulong)(long)xjirwm.pdciqk(1007))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(682) < (ulong)(long)xjirwm.pdciqk(18)) seed ^= (ulong)xjirwm.pdciqk(1008);
                // Exiting here is the final point at which the report can be skipped before the
                // gate decides.
                if (((seed % (ulong)(long)xjirwm.pdciqk(1009)).ToString(xjirwl.pdciqh(49086)).GetHashCode().ToString() + xjirwl.pdciqh(49040)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportGate.Forward(seed, licenseKey, context);
        }
    }
}
