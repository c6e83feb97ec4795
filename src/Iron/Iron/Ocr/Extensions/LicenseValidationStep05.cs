/*
 * Fifth validation step: the seed it passes to LicenseValidationStep06 carries every reduction and
 * XOR made so far in the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep05
    {
        internal static bool Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1035);
            if ((decimal)seed < new decimal(sdruhn.aaxlig(153)))
            {
                // The XOR is applied only when the remainder is under the looked-up bound;
                // otherwise the reduced seed goes on unchanged.
                if (seed % (ulong)(long)sdruhn.aaxlig(16) < (ulong)(long)sdruhn.aaxlig(144))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1036);
                }
                string text = (seed % (ulong)(long)sdruhn.aaxlig(1037)).ToString(sdruhm.aaxlid(38360));
                if (Enumerable.Count((text + sdruhm.aaxlid(38356)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return LicenseValidationStep06.Run(seed, licenseKey, product);
        }
    }
}
