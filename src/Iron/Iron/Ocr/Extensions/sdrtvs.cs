/*
 * One link of the boolean validation chain. ftmlim reduces the seed modulo aaxlig(589), may return
 * the bool form of aaxlig(0) early, and otherwise forwards the altered seed, key and product to
 * sdrtvt.qdqfvc.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvs
    {
        internal static bool ftmlim(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(589);
            if ((decimal)seed < sdruhn.aaxlig(590))
            {
                // The XOR can raise the seed again after the modulus.
                if (seed % (ulong)sdruhn.aaxlig(591) < (ulong)sdruhn.aaxlig(86)) seed ^= (ulong)sdruhn.aaxlig(592);

                string remainder = (seed % (ulong)sdruhn.aaxlig(593)).ToString(sdruhm.aaxlid(48952));

                if ((remainder + sdruhm.aaxlid(48946)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvt.qdqfvc(seed, licenseKey, product);
        }
    }
}
