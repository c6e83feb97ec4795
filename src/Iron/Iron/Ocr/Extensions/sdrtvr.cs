/*
 * One link of the boolean validation chain. lblros takes the seed modulo aaxlig(583), may answer
 * with the bool form of aaxlig(0), and otherwise hands the altered seed, key and product to
 * sdrtvs.ftmlim.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvr
    {
        internal static bool lblros(ulong seed, string licenseKey, sdrtqp product)
        {
            // A zero modulus here would throw DivideByZeroException, which sniniv wraps.
            seed %= (ulong)sdruhn.aaxlig(583);
            if ((decimal)seed < sdruhn.aaxlig(584))
            {
                if (seed % (ulong)sdruhn.aaxlig(585) < (ulong)sdruhn.aaxlig(586)) seed ^= (ulong)sdruhn.aaxlig(587);

                string remainder = (seed % (ulong)sdruhn.aaxlig(588)).ToString(sdruhm.aaxlid(48913));

                if ((remainder + sdruhm.aaxlid(48939)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvs.ftmlim(seed, licenseKey, product);
        }
    }
}
