/*
 * One link of the boolean validation chain. qfnoyy reduces the seed modulo aaxlig(563), may return
 * the bool form of aaxlig(0), and otherwise forwards the altered seed, key and product to
 * sdrtvn.dwuymf.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvm
    {
        internal static bool qfnoyy(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(563);
            if ((decimal)seed < sdruhn.aaxlig(564))
            {
                // Only seeds whose remainder is under aaxlig(43) get XORed.
                if (seed % (ulong)sdruhn.aaxlig(40) < (ulong)sdruhn.aaxlig(43)) seed ^= (ulong)sdruhn.aaxlig(565);

                string remainder = (seed % (ulong)sdruhn.aaxlig(566)).ToString(sdruhm.aaxlid(49049));

                if ((remainder + sdruhm.aaxlid(49043)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvn.dwuymf(seed, licenseKey, product);
        }
    }
}
