/*
 * Eleventh validation step: its bound, mask and format come from sdruhn and sdruhm lookups, and it
 * defers to LicenseValidationStep12 unless it returns early.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep11
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1055);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(47)))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(51) < (ulong)(long)sdruhn.aaxlig(1056))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1057);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1058)).ToString(sdruhm.aaxlid(38187));
                // Counts the characters of the formatted remainder joined to a fixed suffix; only
                // a total under sdruhn.aaxlig(6) ends the chain here.
                if (Enumerable.Count((text + sdruhm.aaxlid(38196)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep12.Run(seed, licenseKey, product);
        }
    }
}
