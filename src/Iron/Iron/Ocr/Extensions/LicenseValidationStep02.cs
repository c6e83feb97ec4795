/*
 * Second validation step: applies its own modulus, bound and XOR mask, then either answers early
 * or defers to LicenseValidationStep03.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep02
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1024);
            // Converting the ulong seed to decimal is exact, so the comparison holds across the
            // full ulong range.
            if ((decimal)seed < new decimal(sdruhn.aaxlig(103)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(568) < (ulong)(long)sdruhn.aaxlig(213))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1025);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1026)).ToString(sdruhm.aaxlid(35499));
                if (Enumerable.Count((text + sdruhm.aaxlid(38011)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep03.Run(seed, licenseKey, product);
        }
    }
}
