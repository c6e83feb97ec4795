/*
 * Fourth check stage. It reduces the seed, can stop with a fixed result from pdciqk(0), and
 * otherwise calls LicenseCheckChain05 with the seed, key and context.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain04
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            // If pdciqk(1021) is zero, this modulo throws DivideByZeroException. Through
            // LicenseCheckEntry.Validate, that exception surfaces as a LicensingException.
            seed %= (ulong)(long)xjirwm.pdciqk(1021);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(33)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(1022) < (ulong)(long)xjirwm.pdciqk(558)) seed ^= (ulong)xjirwm.pdciqk(1023);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1024)).ToString(xjirwl.pdciqh(48367)) + xjirwl.pdciqh(48371)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain05.Check(seed, licenseKey, context);
        }
    }
}
