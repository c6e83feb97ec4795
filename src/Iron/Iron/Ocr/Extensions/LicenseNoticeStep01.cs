/*
 * First of ten chained notice steps: it reduces the seed, may end the chain early, and otherwise
 * hands the reduced seed, key and product to LicenseNoticeStep02.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep01
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // The divisor comes from sdruhn.aaxlig cast through long, so a negative value would
            // wrap to a huge ulong, and a zero would throw DivideByZeroException.
            seed %= (ulong)(long)sdruhn.aaxlig(982);
            if (seed < (ulong)(long)sdruhn.aaxlig(983))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(984) < (ulong)(long)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(985);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(986)).ToString(sdruhm.aaxlid(33256)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(33473)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep02.Run(seed, licenseKey, product);
        }
    }
}
