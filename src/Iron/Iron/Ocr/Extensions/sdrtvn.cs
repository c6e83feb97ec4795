/*
 * One link of the boolean validation chain. dwuymf takes the seed modulo aaxlig(567), may answer
 * early with the bool form of aaxlig(0), and otherwise hands the altered seed, key and product to
 * sdrtvo.jkrtku.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvn
    {
        internal static bool dwuymf(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(567);
            if ((decimal)seed < sdruhn.aaxlig(568))
            {
                if (seed % (ulong)sdruhn.aaxlig(427) < (ulong)sdruhn.aaxlig(569)) seed ^= (ulong)sdruhn.aaxlig(570);

                string remainder = (seed % (ulong)sdruhn.aaxlig(571)).ToString(sdruhm.aaxlid(49084));

                // ToArray().Count() here is just the character count of the joined string.
                if ((remainder + sdruhm.aaxlid(49078)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtvo.jkrtku(seed, licenseKey, product);
        }
    }
}
