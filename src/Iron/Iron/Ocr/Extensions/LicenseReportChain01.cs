/*
 * First of fourteen report stages. It reduces the seed and either returns silently or forwards the
 * seed, key and context to LicenseReportChain02; only a run through every stage reaches
 * LicenseReportGate.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain01
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(951);
            if (seed < (ulong)(long)xjirwm.pdciqk(952))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(953) < (ulong)(long)xjirwm.pdciqk(4)) seed ^= (ulong)xjirwm.pdciqk(954);
                // The formatted remainder is hashed, and the hash's decimal text, from 1 to 11
                // characters, is measured together with the suffix.
                if (((seed % (ulong)(long)xjirwm.pdciqk(909)).ToString(xjirwl.pdciqh(47387)).GetHashCode().ToString() + xjirwl.pdciqh(48885)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain02.Forward(seed, licenseKey, context);
        }
    }
}
