/*
 * Third check stage. It takes the same steps as the earlier stages with its own pdciqk indices,
 * and forwards the possibly altered seed to LicenseCheckChain04 when it does not stop early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain03
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1017);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(1018)))
            {
                // When the remainder test passes, the seed is XORed before the length test, so
                // both that test and the next stage see the altered value.
                if (seed % (ulong)(long)xjirwm.pdciqk(879) < (ulong)(long)xjirwm.pdciqk(815)) seed ^= (ulong)xjirwm.pdciqk(1019);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1020)).ToString(xjirwl.pdciqh(48898)) + xjirwl.pdciqh(48924)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain04.Check(seed, licenseKey, context);
        }
    }
}
