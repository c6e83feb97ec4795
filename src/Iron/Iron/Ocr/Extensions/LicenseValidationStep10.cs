/*
 * Tenth validation step, the midpoint of the chain, forwarding the reduced seed, key and product
 * to LicenseValidationStep11.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep10
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // Reducing before the comparison means the bound test and the XOR act on the remainder
            // rather than on the incoming seed.
            seed %= (ulong)(long)sdruhn.aaxlig(1051);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(1052)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(144) < (ulong)(long)sdruhn.aaxlig(655))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1053);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1054)).ToString(sdruhm.aaxlid(38262));
                if (Enumerable.Count((text + sdruhm.aaxlid(38154)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep11.Run(seed, licenseKey, product);
        }
    }
}
