/*
 * One link of the boolean validation chain. yendyo takes the seed modulo aaxlig(623), may answer
 * with the bool form of aaxlig(0), and otherwise passes the altered seed, key and product to
 * sdrtwa.urwojo.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvz
    {
        internal static bool yendyo(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(623);
            if ((decimal)seed < sdruhn.aaxlig(49))
            {
                if (seed % (ulong)sdruhn.aaxlig(624) < (ulong)sdruhn.aaxlig(107)) seed ^= (ulong)sdruhn.aaxlig(625);

                string remainder = (seed % (ulong)sdruhn.aaxlig(626)).ToString(sdruhm.aaxlid(47219));

                // The prefix and suffix come from different looked-up strings.
                if ((remainder + sdruhm.aaxlid(47117)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtwa.urwojo(seed, licenseKey, product);
        }
    }
}
