/*
 * One link of the boolean validation chain. sieouo reduces the seed modulo aaxlig(618), may return
 * the bool form of aaxlig(0) early, and otherwise forwards the altered seed, key and product to
 * sdrtvz.yendyo.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvy
    {
        internal static bool sieouo(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(618);
            if ((decimal)seed < sdruhn.aaxlig(619))
            {
                // The XOR applies only under the remainder threshold.
                if (seed % (ulong)sdruhn.aaxlig(620) < (ulong)sdruhn.aaxlig(118)) seed ^= (ulong)sdruhn.aaxlig(621);

                string remainder = (seed % (ulong)sdruhn.aaxlig(622)).ToString(sdruhm.aaxlid(47184));

                if ((remainder + sdruhm.aaxlid(47210)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvz.yendyo(seed, licenseKey, product);
        }
    }
}
