/*
 * Second validation step; its input seed has already been reduced by ValidationStep01, so
 * reductions accumulate along the chain and reordering steps changes every later value.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep02
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(770);
            if (seed < (ulong)sdruhn.aaxlig(771))
            {
                if (seed % (ulong)sdruhn.aaxlig(772) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(773);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(774)).ToString(sdruhm.aaxlid(34115)).GetHashCode();

                // The count is the character length of the hash's decimal text, one to eleven
                // characters, plus the length of the appended suffix; only a short total ends the
                // chain here.
                if (((tamper.ToString() + sdruhm.aaxlid(34138)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34129), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep03.Validate(seed, key, kind, out message);
        }
    }
}
