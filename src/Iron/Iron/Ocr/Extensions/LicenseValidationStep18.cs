/*
 * Eighteenth validation step, the last one before step nineteen hands the seed to sdruao.pflbqg.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep18
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1083);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(590)))
            {
                // When the remainder of the seed by this divisor falls under the bound, the XOR
                // mask changes the seed that step nineteen receives.
                if (seed % (ulong)(long)sdruhn.aaxlig(1084) < (ulong)(long)sdruhn.aaxlig(580))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1085);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1086)).ToString(sdruhm.aaxlid(38751));
                if (Enumerable.Count((text + sdruhm.aaxlid(38738)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep19.Run(seed, licenseKey, product);
        }
    }
}
