/*
 * The last arithmetic link of the boolean validation chain. winuxl reduces the seed modulo
 * aaxlig(653), may return the bool form of aaxlig(0) early, and otherwise hands the altered seed,
 * key and product to sdrtwh.icxcmi.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwg
    {
        internal static bool winuxl(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(653);
            if ((decimal)seed < sdruhn.aaxlig(71))
            {
                if (seed % (ulong)sdruhn.aaxlig(654) < (ulong)sdruhn.aaxlig(655)) seed ^= (ulong)sdruhn.aaxlig(656);

                string remainder = (seed % (ulong)sdruhn.aaxlig(657)).ToString(sdruhm.aaxlid(47432));

                if ((remainder + sdruhm.aaxlid(47426)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // From here the seed feeds the flag check in icxcmi.
            return sdrtwh.icxcmi(seed, licenseKey, product);
        }
    }
}
