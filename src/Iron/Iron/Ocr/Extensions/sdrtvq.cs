/*
 * One link of the boolean validation chain. idjxxd reduces the seed modulo aaxlig(579), may return
 * the bool form of aaxlig(0) early, and otherwise passes the altered seed, key and product to
 * sdrtvr.lblros.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvq
    {
        internal static bool idjxxd(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(579);
            if ((decimal)seed < sdruhn.aaxlig(564))
            {
                if (seed % (ulong)sdruhn.aaxlig(580) < (ulong)sdruhn.aaxlig(51)) seed ^= (ulong)sdruhn.aaxlig(581);

                string remainder = (seed % (ulong)sdruhn.aaxlig(582)).ToString(sdruhm.aaxlid(48910));

                if ((remainder + sdruhm.aaxlid(48904)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // licenseKey and product pass through every link unchanged.
            return sdrtvr.lblros(seed, licenseKey, product);
        }
    }
}
