/*
 * One link of the boolean validation chain. jgsxai takes the seed modulo aaxlig(633), may stop
 * with the bool form of aaxlig(0), and otherwise forwards the altered seed, key and product to
 * sdrtwc.dvcwiw.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwb
    {
        internal static bool jgsxai(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)sdruhn.aaxlig(633);
            // This link shares its threshold index, 293, with sdrtwc.
            if ((decimal)seed < sdruhn.aaxlig(293))
            {
                if (seed % (ulong)sdruhn.aaxlig(13) < (ulong)sdruhn.aaxlig(560)) seed ^= (ulong)sdruhn.aaxlig(634);

                string remainder = (seed % (ulong)sdruhn.aaxlig(635)).ToString(sdruhm.aaxlid(47161));

                if ((remainder + sdruhm.aaxlid(47155)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return sdrtwc.dvcwiw(seed, licenseKey, product);
        }
    }
}
