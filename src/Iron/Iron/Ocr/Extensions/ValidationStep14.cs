/*
 * Fourteenth validation step; both its early exit and its forwarding leave message assigned, so
 * callers receive one on either path.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep14
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            // With a modulus of 12 and a bound of 5, for example, a seed of 40 reduces to 4 and
            // enters the branch, while 47 reduces to 11 and goes straight to ValidationStep15.
            seed %= (ulong)sdruhn.aaxlig(821);
            if (seed < (ulong)sdruhn.aaxlig(822))
            {
                if (seed % (ulong)sdruhn.aaxlig(823) < (ulong)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(824);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(825)).ToString(sdruhm.aaxlid(34697)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34688)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34711), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep15.Validate(seed, key, kind, out message);
        }
    }
}
