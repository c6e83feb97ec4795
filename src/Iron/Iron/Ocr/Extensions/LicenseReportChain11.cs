/*
 * Eleventh report stage. It reduces, optionally XORs, and tests the hashed length, then forwards
 * the seed, key and context to LicenseReportChain12.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain11
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(994);
            if (seed < (ulong)(long)xjirwm.pdciqk(995))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(996) < (ulong)(long)xjirwm.pdciqk(4)) seed ^= (ulong)xjirwm.pdciqk(997);
                // The suffix from xjirwl.pdciqh adds a fixed number of characters to the hash text
                // before the count is taken.
                if (((seed % (ulong)(long)xjirwm.pdciqk(998)).ToString(xjirwl.pdciqh(49091)).GetHashCode().ToString() + xjirwl.pdciqh(49116)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain12.Forward(seed, licenseKey, context);
        }
    }
}
