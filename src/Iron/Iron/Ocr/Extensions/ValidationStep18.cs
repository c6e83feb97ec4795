/*
 * Last numbered validation step; instead of another numbered step it hands the reduced seed to
 * ValidationFinalStep, which makes the final decision.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep18
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(838);
            if (seed < (ulong)sdruhn.aaxlig(839))
            {
                if (seed % (ulong)sdruhn.aaxlig(840) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(841);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(95)).ToString(sdruhm.aaxlid(34032)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(33927)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(33936), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // ValidationFinalStep receives the seed after all eighteen reductions and adds the
            // current millisecond to it before comparing.
            return ValidationFinalStep.Validate(seed, key, kind, out message);
        }
    }
}
