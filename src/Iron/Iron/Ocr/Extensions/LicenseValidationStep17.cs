/*
 * Seventeenth validation step: reduces the seed, may XOR it, then either returns early or calls
 * LicenseValidationStep18.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep17
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1078);
            // The comparison is done in decimal, so the ulong seed converts exactly however large
            // it is.
            if ((decimal)seed < new decimal(sdruhn.aaxlig(1079)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(143) < (ulong)(long)sdruhn.aaxlig(1080))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1081);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1082)).ToString(sdruhm.aaxlid(38825));
                if (Enumerable.Count((text + sdruhm.aaxlid(38847)).ToArray()) < sdruhn.aaxlig(6))
                {
                    // Whichever step returns early decides the final answer, and no later step can
                    // override it.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep18.Run(seed, licenseKey, product);
        }
    }
}
