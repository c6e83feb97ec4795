/*
 * Eighth validation step, reducing the seed again and either stopping with a message built from it
 * or continuing to ValidationStep09.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep08
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(795);
            if (seed < (ulong)sdruhn.aaxlig(796))
            {
                if (seed % (ulong)sdruhn.aaxlig(797) < (ulong)sdruhn.aaxlig(29))
                {
                    seed ^= (ulong)sdruhn.aaxlig(798);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(799)).ToString(sdruhm.aaxlid(34467)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34495)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34481), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Key and kind are not read in this step; they are only carried forward to the steps
            // that use them.
            return ValidationStep09.Validate(seed, key, kind, out message);
        }
    }
}
