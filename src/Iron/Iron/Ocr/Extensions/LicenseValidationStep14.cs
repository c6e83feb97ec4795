/*
 * Fourteenth validation step: the same reduce, optional XOR and early-exit test, after which
 * LicenseValidationStep15 decides the result.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep14
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1067);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(49)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(11) < (ulong)(long)sdruhn.aaxlig(34))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1068);
                }
                // Formatting uses the sdruhm.aaxlid(38420) format string; the resulting text is
                // measured below and then discarded.
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1069)).ToString(sdruhm.aaxlid(38420));
                if (Enumerable.Count((text + sdruhm.aaxlid(38416)).ToArray()) < sdruhn.aaxlig(6))
                {
                    // An early result here is the same for any key.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep15.Run(seed, licenseKey, product);
        }
    }
}
