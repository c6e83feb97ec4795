/*
 * Final report step. It adds the current millisecond (0 to 999) to the seed, updates a static
 * suppression flag, and calls xjirnk.rcvauu with the key and context unless that flag is set.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportGate
    {
        internal static bool suppressed;
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            var composed = (seed.ToString() + xjirwl.pdciqh(49047) + licenseKey + xjirwl.pdciqh(49051)).ToString();
            // The flag is tested only while it is false, so once it becomes true every later call
            // returns before reporting.
            if (!suppressed) suppressed = composed == seed.ToString(xjirwl.pdciqh(49018)).ToString();
            if (suppressed) return;
            xjirnk.rcvauu(licenseKey, context);
        }
    }
}
