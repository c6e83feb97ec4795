/*
 * One link of the boolean validation chain. odsdbw reduces the seed modulo aaxlig(644), may return
 * the bool form of aaxlig(0) early, and otherwise forwards the altered seed, key and product to
 * sdrtwf.lekavg.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwe
    {
        internal static bool odsdbw(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(644);
            // The threshold index 620 is also used as a modulus in sdrtvy.
            if ((decimal)seed < sdruhn.aaxlig(620))
            {
                if (seed % (ulong)sdruhn.aaxlig(645) < (ulong)sdruhn.aaxlig(646)) seed ^= (ulong)sdruhn.aaxlig(647);

                string remainder = (seed % (ulong)sdruhn.aaxlig(648)).ToString(sdruhm.aaxlid(47490));

                if ((remainder + sdruhm.aaxlid(47516)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtwf.lekavg(seed, licenseKey, product);
        }
    }
}
