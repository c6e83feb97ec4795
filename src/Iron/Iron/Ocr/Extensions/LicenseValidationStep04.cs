/*
 * Fourth validation step: reduces the seed, may XOR it, and either returns early on a short
 * formatted text or calls LicenseValidationStep05.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep04
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1031);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(26)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(1032) < (ulong)(long)sdruhn.aaxlig(39))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1033);
                }
                // The remainder is formatted with the sdruhm.aaxlid(37924) format string, and the
                // length test below counts the characters of that text plus a fixed suffix.
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1034)).ToString(sdruhm.aaxlid(37924));
                if (Enumerable.Count((text + sdruhm.aaxlid(37920)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep05.Run(seed, licenseKey, product);
        }
    }
}
