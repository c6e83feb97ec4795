/*
 * Tenth validation step, with the same shape as its neighbours: modulo, optional XOR, a length
 * test that can end the chain, then ValidationStep11.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep10
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(804);
            if (seed < (ulong)sdruhn.aaxlig(805))
            {
                // The XOR decision uses sdruhn.aaxlig(806) as its modulus, not the outer modulus
                // applied above.
                if (seed % (ulong)sdruhn.aaxlig(806) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(807);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(808)).ToString(sdruhm.aaxlid(34429)).GetHashCode();

                // The hash text and suffix are only counted; neither reaches the message or the
                // next step.
                if (((tamper.ToString() + sdruhm.aaxlid(34420)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34315), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep11.Validate(seed, key, kind, out message);
        }
    }
}
