/*
 * One link of the boolean validation chain. lekavg takes the seed modulo aaxlig(649), may stop
 * with the bool form of aaxlig(0), and otherwise passes the altered seed, key and product to
 * sdrtwg.winuxl.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwf
    {
        internal static bool lekavg(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(649);
            if ((decimal)seed < sdruhn.aaxlig(613))
            {
                if (seed % (ulong)sdruhn.aaxlig(650) < (ulong)sdruhn.aaxlig(624)) seed ^= (ulong)sdruhn.aaxlig(651);

                string remainder = (seed % (ulong)sdruhn.aaxlig(652)).ToString(sdruhm.aaxlid(47525));

                if ((remainder + sdruhm.aaxlid(47551)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Exceptions from here on reach sdrtvj.sniniv.
            return sdrtwg.winuxl(seed, licenseKey, product);
        }
    }
}
