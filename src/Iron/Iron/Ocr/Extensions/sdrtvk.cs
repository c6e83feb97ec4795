/*
 * Holds the first two links of the boolean validation chain. precjs and ejcsxs each take the seed
 * modulo a looked-up value and may return the bool form of aaxlig(0) early. Otherwise each passes
 * the seed, key and product on, ending in sdrtvm.qfnoyy.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvk
    {
        internal static bool precjs(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(553);
            // Comparing as decimal lets the ulong seed meet aaxlig's signed result directly, where
            // a ulong cast would wrap a negative value into a huge one.
            if ((decimal)seed < sdruhn.aaxlig(41))
            {
                if (seed % (ulong)sdruhn.aaxlig(554) < (ulong)sdruhn.aaxlig(555)) seed ^= (ulong)sdruhn.aaxlig(556);

                string remainder = (seed % (ulong)sdruhn.aaxlig(557)).ToString(sdruhm.aaxlid(49135));

                // The early result depends only on the seed and looked-up values, never on
                // licenseKey or product.
                if ((remainder + sdruhm.aaxlid(49129)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // The next link gets the reduced and possibly XORed seed, not the caller's original
            // value.
            return sdrtvl.ejcsxs(seed, licenseKey, product);
        }
    }

    internal static class sdrtvl
    {
        internal static bool ejcsxs(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(558);
            if ((decimal)seed < sdruhn.aaxlig(559))
            {
                if (seed % (ulong)sdruhn.aaxlig(47) < (ulong)sdruhn.aaxlig(560)) seed ^= (ulong)sdruhn.aaxlig(561);

                string remainder = (seed % (ulong)sdruhn.aaxlig(562)).ToString(sdruhm.aaxlid(49142));

                // As in precjs, the string length decides whether this link answers itself or
                // defers to sdrtvm.
                if ((remainder + sdruhm.aaxlid(49136)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvm.qfnoyy(seed, licenseKey, product);
        }
    }
}
