/*
 * Sixteenth validation step, with the usual reduce, optional XOR and length test before handing
 * off to LicenseValidationStep17.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep16
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // The reduction leaves a remainder from zero up to one less than the divisor; for
            // example, 23 with a divisor of 7 gives 2.
            seed %= (ulong)(long)sdruhn.aaxlig(1074);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(171)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(1075) < (ulong)(long)sdruhn.aaxlig(91))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1076);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1077)).ToString(sdruhm.aaxlid(38788));
                if (Enumerable.Count((text + sdruhm.aaxlid(38812)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep17.Run(seed, licenseKey, product);
        }
    }
}
