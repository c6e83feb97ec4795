/*
 * Sixth validation step, with the same reduce, optional XOR and length test, deferring to
 * LicenseValidationStep07 when no early result is returned.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep06
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1038);
            // Seeds at or above this bound skip the XOR and the length test and go straight to the
            // next step.
            if ((decimal)seed < new decimal(sdruhn.aaxlig(1039)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(560) < (ulong)(long)sdruhn.aaxlig(28))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1040);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1041)).ToString(sdruhm.aaxlid(38395));
                if (Enumerable.Count((text + sdruhm.aaxlid(38385)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep07.Run(seed, licenseKey, product);
        }
    }
}
