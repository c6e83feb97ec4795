/*
 * Third validation step; its return value passes back unchanged through steps one and two to
 * LicenseKeyValidator.IsValid.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep03
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // Modulo keeps the seed below the divisor, so 23 becomes 2 with a divisor of 7; a zero
            // divisor throws, and IsValid rethrows that as a LicensingException.
            seed %= (ulong)(long)sdruhn.aaxlig(1027);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(1028)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(889) < (ulong)(long)sdruhn.aaxlig(827))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1029);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1030)).ToString(sdruhm.aaxlid(37889));
                if (Enumerable.Count((text + sdruhm.aaxlid(37913)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep04.Run(seed, licenseKey, product);
        }
    }
}
