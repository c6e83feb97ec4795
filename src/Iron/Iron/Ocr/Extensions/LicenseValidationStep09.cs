/*
 * Ninth validation step: reduces the seed, may XOR it, and either returns early or returns what
 * LicenseValidationStep10 decides.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep09
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1048);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(108)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(48) < (ulong)(long)sdruhn.aaxlig(24))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1049);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1050)).ToString(sdruhm.aaxlid(38228));
                if (Enumerable.Count((text + sdruhm.aaxlid(38249)).ToArray()) < sdruhn.aaxlig(6))
                {
                    // Returning here stops the chain, so sdruao.pflbqg at the end of step nineteen
                    // is not reached for this call.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep10.Run(seed, licenseKey, product);
        }
    }
}
