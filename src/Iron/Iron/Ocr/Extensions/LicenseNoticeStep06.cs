/*
 * Sixth notice step: reduces the seed and, unless the hash-length test returns early, forwards it
 * to LicenseNoticeStep07.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep06
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1004);
            // Seeds at or above this bound skip the XOR and the hash test and go straight to the
            // next step.
            if (seed < (ulong)(long)sdruhn.aaxlig(1005))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(1006) < (ulong)(long)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1007);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(1008)).ToString(sdruhm.aaxlid(36576)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36511)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep07.Run(seed, licenseKey, product);
        }
    }
}
