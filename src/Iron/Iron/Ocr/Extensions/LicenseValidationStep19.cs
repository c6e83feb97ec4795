/*
 * Last validation step: reduces the seed once more and, unless it returns early, lets
 * sdruao.pflbqg decide the result for the key and product.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep19
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1087);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(949)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(573) < (ulong)(long)sdruhn.aaxlig(1064))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1088);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1089)).ToString(sdruhm.aaxlid(38775));
                if (Enumerable.Count((text + sdruhm.aaxlid(38667)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // The value returned here travels back unchanged through all nineteen steps to
            // LicenseKeyValidator.IsValid.
            return sdruao.pflbqg(seed, licenseKey, product);
        }
    }
}
