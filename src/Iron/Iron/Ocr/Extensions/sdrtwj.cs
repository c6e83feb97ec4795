/*
 * First link of the response-producing chain. lkbpfx reduces the seed, may stop early with the
 * bool form of aaxlig(0) and a formatted response, and otherwise forwards to sdrtwk.sdukup, which
 * fills response instead.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwj
    {
        internal static bool lkbpfx(ulong seed, string licenseKey, sdrtqp product, out string response)
        {
            seed %= (ulong)sdruhn.aaxlig(659);
            if (seed < (ulong)sdruhn.aaxlig(660))
            {
                // The XOR applies only when this remainder is under aaxlig(30).
                if (seed % (ulong)sdruhn.aaxlig(526) < (ulong)sdruhn.aaxlig(30)) seed ^= (ulong)sdruhn.aaxlig(661);

                var hash = (seed % (ulong)sdruhn.aaxlig(662)).ToString(sdruhm.aaxlid(47363)).GetHashCode();

                if ((hash.ToString() + sdruhm.aaxlid(47361)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    // The response embeds the altered seed, that is, its value after the modulus
                    // and any XOR.
                    response = string.Format(sdruhm.aaxlid(47386), (object)seed);
                    response = response.Substring(sdruhn.aaxlig(0), response.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }

            }
            return sdrtwk.sdukup(seed, licenseKey, product, out response);
        }
    }
}
