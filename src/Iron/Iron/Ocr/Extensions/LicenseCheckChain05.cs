/*
 * Fifth check stage. It reduces the seed modulo pdciqk(1025), may end the check early, and
 * otherwise delegates to LicenseCheckChain06 with the same key and context.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain05
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1025);
            // A seed at or above pdciqk(132) skips both inner steps and moves on changed only by
            // the reduction.
            if ((decimal)seed < new decimal(xjirwm.pdciqk(132)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(34) < (ulong)(long)xjirwm.pdciqk(122)) seed ^= (ulong)xjirwm.pdciqk(1026);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1027)).ToString(xjirwl.pdciqh(48350)) + xjirwl.pdciqh(48290)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain06.Check(seed, licenseKey, context);
        }
    }
}
