/*
 * One link of the boolean validation chain. urwojo reduces the seed modulo aaxlig(627), may return
 * the bool form of aaxlig(0) early, and otherwise hands the altered seed, key and product to
 * sdrtwb.jgsxai.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwa
    {
        internal static bool urwojo(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(627);
            if ((decimal)seed < sdruhn.aaxlig(628))
            {
                if (seed % (ulong)sdruhn.aaxlig(629) < (ulong)sdruhn.aaxlig(630)) seed ^= (ulong)sdruhn.aaxlig(631);

                string remainder = (seed % (ulong)sdruhn.aaxlig(632)).ToString(sdruhm.aaxlid(47126));

                if ((remainder + sdruhm.aaxlid(47120)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // The forwarded seed is this link's reduced value.
            return sdrtwb.jgsxai(seed, licenseKey, product);
        }
    }
}
