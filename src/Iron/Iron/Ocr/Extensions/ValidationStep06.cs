/*
 * Sixth validation step, forwarding to ValidationStep07 unless the seed falls below its bound and
 * the length test then comes up short.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep06
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(787);
            if (seed < (ulong)sdruhn.aaxlig(788))
            {
                // The XOR applies only when the remainder by sdruhn.aaxlig(789) is below
                // sdruhn.aaxlig(30); otherwise the seed continues unaltered.
                if (seed % (ulong)sdruhn.aaxlig(789) < (ulong)sdruhn.aaxlig(30))
                {
                    seed ^= (ulong)sdruhn.aaxlig(790);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(791)).ToString(sdruhm.aaxlid(34543)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34534)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34557), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep07.Validate(seed, key, kind, out message);
        }
    }
}
