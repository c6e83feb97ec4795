/*
 * Third notice step: shrinks the seed, may flip bits with XOR, and decides from a formatted hash
 * whether to stop or forward to LicenseNoticeStep04.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep03
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            // Modulo keeps the seed below the divisor; for example, a divisor of 7 turns 23 into 2
            // before the comparison below.
            seed %= (ulong)(long)sdruhn.aaxlig(991);
            if (seed < (ulong)(long)sdruhn.aaxlig(992))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(377) < (ulong)(long)sdruhn.aaxlig(28))
                {
                    seed ^= (ulong)sdruhn.aaxlig(993);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(994)).ToString(sdruhm.aaxlid(33764)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(33652)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep04.Run(seed, licenseKey, product);
        }
    }
}
