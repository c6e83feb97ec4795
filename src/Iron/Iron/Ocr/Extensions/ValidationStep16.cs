/*
 * Sixteenth validation step; three steps remain before ValidationFinalStep receives the seed.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep16
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(831);
            // Only seeds below this bound can stop the chain here; all others reach
            // ValidationStep17 with just the modulo applied.
            if (seed < (ulong)sdruhn.aaxlig(832))
            {
                if (seed % (ulong)sdruhn.aaxlig(833) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(834);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(134)).ToString(sdruhm.aaxlid(47898)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(47889)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(47928), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep17.Validate(seed, key, kind, out message);
        }
    }
}
