/*
 * One link of the boolean validation chain. ykytcr reduces the seed modulo aaxlig(607), may return
 * the bool form of aaxlig(0) early, and otherwise passes the altered seed, key and product to
 * sdrtvx.fysuoj.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvw
    {
        internal static bool ykytcr(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(607);
            // Seeds at or above aaxlig(608) skip straight to forwarding.
            if ((decimal)seed < sdruhn.aaxlig(608))
            {
                if (seed % (ulong)sdruhn.aaxlig(609) < (ulong)sdruhn.aaxlig(37)) seed ^= (ulong)sdruhn.aaxlig(610);

                string remainder = (seed % (ulong)sdruhn.aaxlig(611)).ToString(sdruhm.aaxlid(47274));

                if ((remainder + sdruhm.aaxlid(47268)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvx.fysuoj(seed, licenseKey, product);
        }
    }
}
