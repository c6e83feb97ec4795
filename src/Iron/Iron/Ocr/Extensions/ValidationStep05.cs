/*
 * Fifth validation step; the bound it tests against comes from sdruhn.aaxlig(781), the same index
 * ValidationStep04 uses for its XOR value.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep05
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(783);
            if (seed < (ulong)sdruhn.aaxlig(781))
            {
                if (seed % (ulong)sdruhn.aaxlig(784) < (ulong)sdruhn.aaxlig(9))
                {
                    seed ^= (ulong)sdruhn.aaxlig(785);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(786)).ToString(sdruhm.aaxlid(34099)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34511)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34498), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Returning the next step's result unchanged means the caller receives the message and
            // outcome of whichever later step stops first.
            return ValidationStep06.Validate(seed, key, kind, out message);
        }
    }
}
