/*
 * Second link of the response-producing chain. sdukup reduces the seed, may answer early with the
 * bool form of aaxlig(0) and a formatted response, and otherwise defers to sdrtwl.qgcipr with the
 * altered seed.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwk
    {
        internal static bool sdukup(ulong seed, string licenseKey, sdrtqp product, out string response)
        {
            seed %= (ulong)sdruhn.aaxlig(663);
            if (seed < (ulong)sdruhn.aaxlig(664))
            {
                // Only remainders under aaxlig(15) get XORed.
                if (seed % (ulong)sdruhn.aaxlig(615) < (ulong)sdruhn.aaxlig(15)) seed ^= (ulong)sdruhn.aaxlig(665);

                var hash = (seed % (ulong)sdruhn.aaxlig(541)).ToString(sdruhm.aaxlid(47397)).GetHashCode();

                if ((hash.ToString() + sdruhm.aaxlid(47395)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    response = string.Format(sdruhm.aaxlid(47416), (object)seed);
                    response = response.Substring(sdruhn.aaxlig(0), response.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }

            }
            // Every path assigns response, as the out parameter requires: either it is formatted
            // here or qgcipr fills it.
            return sdrtwl.qgcipr(seed, licenseKey, product, out response);
        }
    }
}
