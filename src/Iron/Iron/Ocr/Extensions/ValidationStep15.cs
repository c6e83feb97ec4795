/*
 * Fifteenth validation step, reducing the seed and then returning either its own message or the
 * outcome of ValidationStep16.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep15
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(826);
            if (seed < (ulong)sdruhn.aaxlig(827))
            {
                if (seed % (ulong)sdruhn.aaxlig(828) < (ulong)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(829);
                }

                // The format and suffix strings here come from a different sdruhm.aaxlid index
                // range than the earlier steps, but the test is the same character count.
                var tamper = (seed % (ulong)sdruhn.aaxlig(830)).ToString(sdruhm.aaxlid(47979)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(47971)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(47883), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep16.Validate(seed, key, kind, out message);
        }
    }
}
