/*
 * Fourth notice step: the seed it forwards to LicenseNoticeStep05 is the reduced and possibly
 * XORed value, so each step works on the previous step's output.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep04
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(995);
            if (seed < (ulong)(long)sdruhn.aaxlig(996))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(997) < (ulong)(long)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(998);
                }
                // string.GetHashCode can give different values in different .NET Core processes,
                // so the length of this hash text can change between runs.
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(999)).ToString(sdruhm.aaxlid(36061)).GetHashCode();
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36021)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep05.Run(seed, licenseKey, product);
        }
    }
}
