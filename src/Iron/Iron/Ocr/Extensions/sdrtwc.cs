/*
 * One link of the boolean validation chain. dvcwiw reduces the seed modulo aaxlig(636), may return
 * the bool form of aaxlig(0) early, and otherwise passes the altered seed, key and product to
 * sdrtwd.oqcsfe.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwc
    {
        internal static bool dvcwiw(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(636);
            if ((decimal)seed < sdruhn.aaxlig(293))
            {
                if (seed % (ulong)sdruhn.aaxlig(637) < (ulong)sdruhn.aaxlig(528)) seed ^= (ulong)sdruhn.aaxlig(638);

                string remainder = (seed % (ulong)sdruhn.aaxlig(639)).ToString(sdruhm.aaxlid(47580));

                if ((remainder + sdruhm.aaxlid(47574)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    // An early return ends the whole chain with this value.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtwd.oqcsfe(seed, licenseKey, product);
        }
    }
}
