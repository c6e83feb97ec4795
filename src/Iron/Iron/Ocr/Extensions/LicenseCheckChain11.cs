/*
 * Eleventh check stage. Its structure matches the other stages, and when it does not return early
 * it continues into LicenseCheckChain12 with the reduced seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain11
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1044);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(544)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(568) < (ulong)(long)xjirwm.pdciqk(1045)) seed ^= (ulong)xjirwm.pdciqk(1046);
                // The early-exit result comes from pdciqk(0), not from the key, so every stage
                // that stops here returns the same value.
                if (((seed % (ulong)(long)xjirwm.pdciqk(1047)).ToString(xjirwl.pdciqh(48603)) + xjirwl.pdciqh(48607)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain12.Check(seed, licenseKey, context);
        }
    }
}
