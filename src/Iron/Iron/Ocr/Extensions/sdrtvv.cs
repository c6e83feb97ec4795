/*
 * One link of the boolean validation chain. ksbpab takes the seed modulo aaxlig(602), may answer
 * with the bool form of aaxlig(0), and otherwise forwards the altered seed, key and product to
 * sdrtvw.ykytcr.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvv
    {
        internal static bool ksbpab(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(602);
            if ((decimal)seed < sdruhn.aaxlig(603))
            {
                if (seed % (ulong)sdruhn.aaxlig(604) < (ulong)sdruhn.aaxlig(39)) seed ^= (ulong)sdruhn.aaxlig(605);

                // The remainder is formatted with a looked-up format string.
                string remainder = (seed % (ulong)sdruhn.aaxlig(606)).ToString(sdruhm.aaxlid(47238));

                if ((remainder + sdruhm.aaxlid(47232)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvw.ykytcr(seed, licenseKey, product);
        }
    }
}
