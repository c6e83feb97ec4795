/*
 * Twelfth validation step: reduces the seed, may XOR it, then either returns early or passes
 * everything to LicenseValidationStep13.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep12
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1059);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(11)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(1060) < (ulong)(long)sdruhn.aaxlig(86))
                {
                    // XORing after the modulo can raise the seed above the divisor again, and that
                    // value is what the following steps receive.
                    seed ^= (ulong)sdruhn.aaxlig(1061);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1062)).ToString(sdruhm.aaxlid(38635));
                if (Enumerable.Count((text + sdruhm.aaxlid(38589)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep13.Run(seed, licenseKey, product);
        }
    }
}
