/*
 * Thirteenth validation step, applying the same early-exit test as the others before passing to
 * ValidationStep14.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep13
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(816);
            if (seed < (ulong)sdruhn.aaxlig(817))
            {
                // The XOR comes after the bound check, so it can raise the seed above the bound,
                // and that larger value still goes on to the hash and to ValidationStep14.
                if (seed % (ulong)sdruhn.aaxlig(818) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(819);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(820)).ToString(sdruhm.aaxlid(34795)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34786)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34809), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep14.Validate(seed, key, kind, out message);
        }
    }
}
