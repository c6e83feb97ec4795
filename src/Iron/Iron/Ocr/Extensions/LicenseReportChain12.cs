/*
 * Twelfth report stage. It reduces the seed modulo pdciqk(999) and either ends the report or
 * continues to LicenseReportChain13.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain12
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(999);
            if (seed < (ulong)(long)xjirwm.pdciqk(1000))
            {
                // The XOR applies only when the seed modulo pdciqk(549) is below pdciqk(15).
                if (seed % (ulong)(long)xjirwm.pdciqk(549) < (ulong)(long)xjirwm.pdciqk(15)) seed ^= (ulong)xjirwm.pdciqk(1001);
                if (((seed % (ulong)(long)xjirwm.pdciqk(366)).ToString(xjirwl.pdciqh(49059)).GetHashCode().ToString() + xjirwl.pdciqh(49063)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain13.Forward(seed, licenseKey, context);
        }
    }
}
