/*
 * Eighth validation step: its constants differ from the other steps, but the flow is the same,
 * ending in a call to LicenseValidationStep09.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep08
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // Every divisor and bound here is fetched from sdruhn.aaxlig at call time; the casts
            // through long turn a negative value into a very large ulong.
            seed %= (ulong)(long)sdruhn.aaxlig(1045);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(87)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(36) < (ulong)(long)sdruhn.aaxlig(483))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1046);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1047)).ToString(sdruhm.aaxlid(38330));
                if (Enumerable.Count((text + sdruhm.aaxlid(38223)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep09.Run(seed, licenseKey, product);
        }
    }
}
