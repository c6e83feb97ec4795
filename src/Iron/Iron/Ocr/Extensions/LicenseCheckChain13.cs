/*
 * Last check stage. It applies the same reduce, XOR and length test, then hands the seed, key and
 * context to xjirmz.hjbaqo, whose return value becomes the result of the whole chain.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain13
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1052);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(93)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(14) < (ulong)(long)xjirwm.pdciqk(1053)) seed ^= (ulong)xjirwm.pdciqk(1054);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1055)).ToString(xjirwl.pdciqh(48508)) + xjirwl.pdciqh(48448)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            // This is the only place in the chain where the key reaches a check other than the
            // fixed early-exit results.
            return xjirmz.hjbaqo(seed, licenseKey, context);
        }
    }
}
