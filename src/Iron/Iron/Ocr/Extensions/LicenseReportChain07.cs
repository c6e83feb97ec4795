/*
 * Seventh report stage. It reduces the seed modulo pdciqk(977) and either stops without reporting
 * or calls LicenseReportChain08.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain07
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(977);
            if (seed < (ulong)(long)xjirwm.pdciqk(978))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(979) < (ulong)(long)xjirwm.pdciqk(18)) seed ^= (ulong)xjirwm.pdciqk(980);
                // The length threshold pdciqk(7) is shared by every stage of both chains.
                if (((seed % (ulong)(long)xjirwm.pdciqk(602)).ToString(xjirwl.pdciqh(48683)).GetHashCode().ToString() + xjirwl.pdciqh(48691)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain08.Forward(seed, licenseKey, context);
        }
    }
}
