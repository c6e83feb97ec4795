/*
 * Sixth check stage. It works like the others: it reduces the seed, may XOR it, may stop with a
 * fixed result, and otherwise continues into LicenseCheckChain07.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain06
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1028);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(62)))
            {
                // The (ulong)(long) casts mean that a negative pdciqk result, in an unchecked
                // context, would wrap to a very large divisor or bound.
                if (seed % (ulong)(long)xjirwm.pdciqk(545) < (ulong)(long)xjirwm.pdciqk(37)) seed ^= (ulong)xjirwm.pdciqk(1029);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1030)).ToString(xjirwl.pdciqh(48267)) + xjirwl.pdciqh(48271)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain07.Check(seed, licenseKey, context);
        }
    }
}
