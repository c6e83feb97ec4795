/*
 * Ninth report stage. It reduces the seed modulo pdciqk(985), may stop silently, and otherwise
 * forwards everything to LicenseReportChain10.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain09
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(985);
            if (seed < (ulong)(long)xjirwm.pdciqk(986))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(987) < (ulong)(long)xjirwm.pdciqk(69)) seed ^= (ulong)xjirwm.pdciqk(988);
                // Stopping here skips every remaining stage and the gate, so xjirnk.rcvauu is not
                // called.
                if (((seed % (ulong)(long)xjirwm.pdciqk(989)).ToString(xjirwl.pdciqh(48661)).GetHashCode().ToString() + xjirwl.pdciqh(48665)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain10.Forward(seed, licenseKey, context);
        }
    }
}
