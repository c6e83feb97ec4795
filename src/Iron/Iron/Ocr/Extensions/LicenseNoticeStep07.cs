/*
 * Seventh notice step: the same reduce, optional XOR and early-exit test, forwarding to
 * LicenseNoticeStep08 when the test does not stop it.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep07
    {
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed %= (ulong)(long)sdruhn.aaxlig(1009);
            if (seed < (ulong)(long)sdruhn.aaxlig(1010))
            {
                if (seed % (ulong)(long)sdruhn.aaxlig(564) < (ulong)(long)sdruhn.aaxlig(15))
                {
                    seed ^= (ulong)sdruhn.aaxlig(1011);
                }
                int hash = (seed % (ulong)(long)sdruhn.aaxlig(385)).ToString(sdruhm.aaxlid(36514)).GetHashCode();
                // Counts the characters of the hash text joined to the sdruhm.aaxlid(36425)
                // suffix; a negative hash adds one character for its minus sign.
                if (Enumerable.Count(((hash.ToString() ?? "") + sdruhm.aaxlid(36425)).ToArray()) < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            LicenseNoticeStep08.Run(seed, licenseKey, product);
        }
    }
}
