/*
 * Seventeenth validation step, forwarding to ValidationStep18 unless its early-exit branch returns
 * first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep17
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(835);
            if (seed < (ulong)sdruhn.aaxlig(836))
            {
                if (seed % (ulong)sdruhn.aaxlig(394) < (ulong)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(837);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(398)).ToString(sdruhm.aaxlid(33989)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34012)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    // The early-exit message is built by string.Format, so the
                    // sdruhm.aaxlid(34019) text decides where and how the seed appears in it.
                    message = string.Format(sdruhm.aaxlid(34019), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Key and kind pass through unchanged; only the seed differs from what this step
            // received.
            return ValidationStep18.Validate(seed, key, kind, out message);
        }
    }
}
