/*
 * Ninth notice step and the last of the modulo-and-test steps; when it does not stop,
 * LicenseNoticeStep10 receives the reduced seed with the key and product.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep09
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1016);
            if (seed < (ulong)(long)sdruhn.aaxlig(1017))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(694) < (ulong)(long)sdruhn.aaxlig(30))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1018);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(1019)).ToString(sdruhm.aaxlid(36712)).GetHashCode();
                // An early return here means sdruat.bsdtis is not called for this key on this
                // call.
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36670)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep10.Run(seed, licenseKey, product);
        }
    }
}
