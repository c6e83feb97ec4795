/*
 * One link of the boolean validation chain. ltasql reduces the seed modulo aaxlig(598), may return
 * the bool form of aaxlig(0) early, and otherwise hands the altered seed, key and product to
 * sdrtvv.ksbpab.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvu
    {
        internal static bool ltasql(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(598);
            if ((decimal)seed < sdruhn.aaxlig(31))
            {
                if (seed % (ulong)sdruhn.aaxlig(599) < (ulong)sdruhn.aaxlig(82)) seed ^= (ulong)sdruhn.aaxlig(600);

                string remainder = (seed % (ulong)sdruhn.aaxlig(601)).ToString(sdruhm.aaxlid(47331));

                if ((remainder + sdruhm.aaxlid(47357)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Each link reduces the seed again before forwarding it.
            return sdrtvv.ksbpab(seed, licenseKey, product);
        }
    }
}
