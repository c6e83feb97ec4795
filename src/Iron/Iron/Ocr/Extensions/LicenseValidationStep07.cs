/*
 * Seventh validation step: reduces the seed and returns either the early result or the verdict of
 * LicenseValidationStep08.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep07
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1042);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(573)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(724) < (ulong)(long)sdruhn.aaxlig(591))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1043);
                }
                // The formatted text is only measured, never compared with the key, so the key
                // passes through this step untouched.
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1044)).ToString(sdruhm.aaxlid(38300));
                if (Enumerable.Count((text + sdruhm.aaxlid(38319)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep08.Run(seed, licenseKey, product);
        }
    }
}
