/*
 * Fifteenth validation step: reduces the seed and either answers early or returns the verdict of
 * LicenseValidationStep16 for the same key and product.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep15
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1070);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(42)))
            {
                // The remainder test uses a second divisor and bound; only when it passes is the
                // seed XORed with the looked-up mask.
                if (seed % (ulong)(long)sdruhn.aaxlig(85) < (ulong)(long)sdruhn.aaxlig(1071))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1072);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1073)).ToString(sdruhm.aaxlid(38907));
                if (Enumerable.Count((text + sdruhm.aaxlid(38905)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep16.Run(seed, licenseKey, product);
        }
    }
}
