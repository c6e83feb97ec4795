/*
 * Fourth validation step; seeds at or above its bound skip the XOR and the length test and go
 * straight to ValidationStep05 with only the modulo applied.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep04
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(778);
            if (seed < (ulong)sdruhn.aaxlig(779))
            {
                if (seed % (ulong)sdruhn.aaxlig(780) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(781);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(782)).ToString(sdruhm.aaxlid(34077)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34068)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34091), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    // The return value is whether sdruhn.aaxlig(0) is nonzero; message is assigned
                    // first because an out parameter must be set on every return.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep05.Validate(seed, key, kind, out message);
        }
    }
}
