/*
 * One link of the boolean validation chain. ylhrvn takes the seed modulo aaxlig(576), may stop
 * with the bool form of aaxlig(0), and otherwise forwards the altered seed, key and product to
 * sdrtvq.idjxxd.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvp
    {
        internal static bool ylhrvn(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(576);
            // The decimal cast avoids an ambiguous ulong-to-int comparison.
            if ((decimal)seed < sdruhn.aaxlig(45))
            {
                if (seed % (ulong)sdruhn.aaxlig(52) < (ulong)sdruhn.aaxlig(108)) seed ^= (ulong)sdruhn.aaxlig(577);

                string remainder = (seed % (ulong)sdruhn.aaxlig(578)).ToString(sdruhm.aaxlid(48999));

                if ((remainder + sdruhm.aaxlid(48993)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvq.idjxxd(seed, licenseKey, product);
        }
    }
}
