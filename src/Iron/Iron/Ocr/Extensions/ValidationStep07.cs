/*
 * Seventh validation step; it keeps no state of its own, so its result depends only on the seed,
 * the sdruhn and sdruhm values and the rest of the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep07
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(792);
            if (seed < (ulong)sdruhn.aaxlig(793))
            {
                if (seed % (ulong)sdruhn.aaxlig(136) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(794);
                }

                // The hash is taken of the reduced seed formatted with a string from
                // sdruhm.aaxlid, so it changes whenever that format or the modulus changes.
                var tamper = (seed % (ulong)sdruhn.aaxlig(689)).ToString(sdruhm.aaxlid(34444)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34435)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34458), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep08.Validate(seed, key, kind, out message);
        }
    }
}
