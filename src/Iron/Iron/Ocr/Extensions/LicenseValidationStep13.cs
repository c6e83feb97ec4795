/*
 * Thirteenth validation step, forwarding to LicenseValidationStep14 whenever its length test does
 * not give an early result.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep13
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // A zero from sdruhn.aaxlig here would throw DivideByZeroException, which
            // LicenseKeyValidator.IsValid turns into a LicensingException.
            seed %= (ulong)(long)sdruhn.aaxlig(1063);
            // Seeds at or above the bound go straight to the next step with no XOR.
            if ((decimal)seed < new decimal(sdruhn.aaxlig(102)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(14) < (ulong)(long)sdruhn.aaxlig(1064))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1065);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1066)).ToString(sdruhm.aaxlid(38481));
                if (Enumerable.Count((text + sdruhm.aaxlid(38511)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep14.Run(seed, licenseKey, product);
        }
    }
}
