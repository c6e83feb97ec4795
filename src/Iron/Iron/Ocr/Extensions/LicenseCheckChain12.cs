/*
 * Twelfth check stage. It reduces the seed modulo pdciqk(1048), may stop with a fixed result, and
 * otherwise passes the seed, key and context to LicenseCheckChain13.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain12
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1048);
            // The bound pdciqk(11) limits which reduced seeds take the inner path. Seeds at or
            // above it go straight on.
            if ((decimal)seed < new decimal(xjirwm.pdciqk(11)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(1049) < (ulong)(long)xjirwm.pdciqk(58)) seed ^= (ulong)xjirwm.pdciqk(1050);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1051)).ToString(xjirwl.pdciqh(48521)) + xjirwl.pdciqh(48541)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain13.Check(seed, licenseKey, context);
        }
    }
}
