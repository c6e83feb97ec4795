/*
 * Fifth notice step: applies its own modulus, threshold and XOR mask, then either ends the chain
 * or passes the seed, key and product to LicenseNoticeStep06.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep05
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1000);
            if (seed < (ulong)(long)sdruhn.aaxlig(1001))
            {
                // The XOR runs only when the seed's remainder falls under the second looked-up
                // bound; otherwise the reduced seed is forwarded unchanged.
                if (seed % (ulong)(long)sdruhn.aaxlig(1002) < (ulong)(long)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1003);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(732)).ToString(sdruhm.aaxlid(35915)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36586)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep06.Run(seed, licenseKey, product);
        }
    }
}
