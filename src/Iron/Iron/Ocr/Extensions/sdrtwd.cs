/*
 * One link of the boolean validation chain. oqcsfe takes the seed modulo aaxlig(640), may answer
 * with the bool form of aaxlig(0), and otherwise hands the altered seed, key and product to
 * sdrtwe.odsdbw.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwd
    {
        internal static bool oqcsfe(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(640);
            if ((decimal)seed < sdruhn.aaxlig(64))
            {
                // Seeds under the threshold may be XORed before formatting.
                if (seed % (ulong)sdruhn.aaxlig(641) < (ulong)sdruhn.aaxlig(88)) seed ^= (ulong)sdruhn.aaxlig(642);

                string remainder = (seed % (ulong)sdruhn.aaxlig(643)).ToString(sdruhm.aaxlid(47615));

                if ((remainder + sdruhm.aaxlid(47609)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtwe.odsdbw(seed, licenseKey, product);
        }
    }
}
