/*
 * Third validation step, applying its own modulus, bound and XOR value before choosing between an
 * early result and ValidationStep04.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep03
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            // Taking the remainder first keeps the seed below the modulus; with a modulus of 10, a
            // seed of 37 becomes 7 before it is compared with the bound.
            seed %= (ulong)sdruhn.aaxlig(775);
            if (seed < (ulong)sdruhn.aaxlig(776))
            {
                if (seed % (ulong)sdruhn.aaxlig(18) < (ulong)sdruhn.aaxlig(28))
                {
                    seed ^= (ulong)sdruhn.aaxlig(777);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(709)).ToString(sdruhm.aaxlid(34145)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34167)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34160), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep04.Validate(seed, key, kind, out message);
        }
    }
}
