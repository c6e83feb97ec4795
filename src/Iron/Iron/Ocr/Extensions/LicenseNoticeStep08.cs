/*
 * Eighth notice step: reduces the seed with its own constants and either returns or calls
 * LicenseNoticeStep09 with the new seed.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep08
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1012);
            // As in the other steps, every divisor and bound is fetched from sdruhn.aaxlig at call
            // time, so this method holds no fixed numbers of its own.
            if (seed < (ulong)(long)sdruhn.aaxlig(1013))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(666) < (ulong)(long)sdruhn.aaxlig(30))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1014);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(1015)).ToString(sdruhm.aaxlid(36372)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36690)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep09.Run(seed, licenseKey, product);
        }
    }
}
