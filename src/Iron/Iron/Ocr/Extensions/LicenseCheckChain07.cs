/*
 * Seventh check stage. It reduces the seed modulo pdciqk(1031) and either returns early or passes
 * the seed, key and context on to LicenseCheckChain08.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain07
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(1031);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(559)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(712) < (ulong)(long)xjirwm.pdciqk(579)) seed ^= (ulong)xjirwm.pdciqk(1032);
                // The format string and the suffix both come from xjirwl.pdciqh, so their lengths
                // decide how short the remainder text must be to stop here.
                if (((seed % (ulong)(long)xjirwm.pdciqk(1033)).ToString(xjirwl.pdciqh(48250)) + xjirwl.pdciqh(48254)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain08.Check(seed, licenseKey, context);
        }
    }
}
