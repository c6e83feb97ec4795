/*
 * Tenth check stage. It reduces the seed modulo pdciqk(1040) and either stops with a fixed result
 * or forwards everything to LicenseCheckChain11.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain10
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1040);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(1041)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(122) < (ulong)(long)xjirwm.pdciqk(643)) seed ^= (ulong)xjirwm.pdciqk(1042);
                // Returning here skips all later stages and xjirmz.hjbaqo, so the key and context
                // are never examined on this path.
                if (((seed % (ulong)(long)xjirwm.pdciqk(1043)).ToString(xjirwl.pdciqh(48622)) + xjirwl.pdciqh(48585)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain11.Check(seed, licenseKey, context);
        }
    }
}
