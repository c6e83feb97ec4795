/*
 * One link of the boolean validation chain. qdqfvc takes the seed modulo aaxlig(594), may stop
 * with the bool form of aaxlig(0), and otherwise passes the altered seed, key and product to
 * sdrtvu.ltasql.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvt
    {
        internal static bool qdqfvc(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(594);
            if ((decimal)seed < sdruhn.aaxlig(45))
            {
                if (seed % (ulong)sdruhn.aaxlig(595) < (ulong)sdruhn.aaxlig(24)) seed ^= (ulong)sdruhn.aaxlig(596);

                string remainder = (seed % (ulong)sdruhn.aaxlig(597)).ToString(sdruhm.aaxlid(47324));

                // The suffix's length adds to the remainder text's length before comparing.
                if ((remainder + sdruhm.aaxlid(47322)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvu.ltasql(seed, licenseKey, product);
        }
    }
}
