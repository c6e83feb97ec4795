/*
 * Twelfth validation step; by this point the seed has passed eleven rounds of modulo and optional
 * XOR, taken in chain order.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep12
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            // A modulus of zero would throw DivideByZeroException here, so sdruhn.aaxlig(813) must
            // be nonzero for the chain to reach later steps.
            seed %= (ulong)sdruhn.aaxlig(813);
            if (seed < (ulong)sdruhn.aaxlig(814))
            {
                if (seed % (ulong)sdruhn.aaxlig(569) < (ulong)sdruhn.aaxlig(9))
                {
                    seed ^= (ulong)sdruhn.aaxlig(815);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(580)).ToString(sdruhm.aaxlid(34766)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34757)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34780), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep13.Validate(seed, key, kind, out message);
        }
    }
}
