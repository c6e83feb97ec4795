/*
 * Ninth validation step; it leaves key and kind untouched and forwards them, with its reduced
 * seed, to ValidationStep10.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep09
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(800);
            if (seed < (ulong)sdruhn.aaxlig(801))
            {
                if (seed % (ulong)sdruhn.aaxlig(802) < (ulong)sdruhn.aaxlig(9))
                {
                    seed ^= (ulong)sdruhn.aaxlig(551);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(803)).ToString(sdruhm.aaxlid(34399)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34389)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    // An early stop here leaves key and kind unused: the message carries only the
                    // seed, and ValidationFinalStep is not reached.
                    message = string.Format(sdruhm.aaxlid(34412), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep10.Validate(seed, key, kind, out message);
        }
    }
}
