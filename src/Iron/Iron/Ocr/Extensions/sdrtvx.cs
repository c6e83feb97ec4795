/*
 * One link of the boolean validation chain. fysuoj takes the seed modulo aaxlig(612), may stop
 * with the bool form of aaxlig(0), and otherwise hands the altered seed, key and product to
 * sdrtvy.sieouo.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvx
    {
        internal static bool fysuoj(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(612);
            if ((decimal)seed < sdruhn.aaxlig(613))
            {
                if (seed % (ulong)sdruhn.aaxlig(614) < (ulong)sdruhn.aaxlig(615)) seed ^= (ulong)sdruhn.aaxlig(616);

                string remainder = (seed % (ulong)sdruhn.aaxlig(617)).ToString(sdruhm.aaxlid(47181));

                if ((remainder + sdruhm.aaxlid(47175)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    // The early answer does not depend on licenseKey.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvy.sieouo(seed, licenseKey, product);
        }
    }
}
