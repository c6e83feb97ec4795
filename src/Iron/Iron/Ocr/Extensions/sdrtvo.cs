/*
 * One link of the boolean validation chain. jkrtku reduces the seed modulo aaxlig(572), may return
 * the bool form of aaxlig(0) early, and otherwise passes the altered seed, key and product to
 * sdrtvp.ylhrvn.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvo
    {
        internal static bool jkrtku(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(572);
            if ((decimal)seed < sdruhn.aaxlig(39))
            {
                if (seed % (ulong)sdruhn.aaxlig(573) < (ulong)sdruhn.aaxlig(488)) seed ^= (ulong)sdruhn.aaxlig(574);

                string remainder = (seed % (ulong)sdruhn.aaxlig(575)).ToString(sdruhm.aaxlid(48963));

                if ((remainder + sdruhm.aaxlid(48989)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Exceptions from later links propagate up to sdrtvj.sniniv.
            return sdrtvp.ylhrvn(seed, licenseKey, product);
        }
    }
}
