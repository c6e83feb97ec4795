/*
 * First of nineteen validation steps: reduces the seed, may return sdruhn.aaxlig(0) != 0 early,
 * and otherwise returns what LicenseValidationStep02 returns for the reduced seed, key and
 * product.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep01
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1021);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(82)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(108) < (ulong)(long)sdruhn.aaxlig(641))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1022);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1023)).ToString(sdruhm.aaxlid(35129));
                if (Enumerable.Count((text + sdruhm.aaxlid(35541)).ToArray()) < sdruhn.aaxlig(6))
                {
                    // This early result ignores the key: it depends only on sdruhn.aaxlig(0), and
                    // no later step runs.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep02.Run(seed, licenseKey, product);
        }
    }
}
