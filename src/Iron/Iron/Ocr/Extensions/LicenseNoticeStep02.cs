/*
 * Second notice step, with the same shape as the first: reduce the seed by a looked-up modulus,
 * optionally XOR it, and either stop or pass the result to LicenseNoticeStep03.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep02
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(987);
            if (seed < (ulong)(long)sdruhn.aaxlig(988))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(989) < (ulong)(long)sdruhn.aaxlig(30))
                {
                    seed ^= (ulong)sdruhn.aaxlig(990);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(615)).ToString(sdruhm.aaxlid(33298)).GetHashCode();
                // Stopping here skips every later notice step, including the final call to
                // sdruat.bsdtis in LicenseNoticeStep10.
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(33774)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep03.Run(seed, licenseKey, product);
        }
    }
}
