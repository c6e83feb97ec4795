using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep1
{
    /// <summary>
    /// Returns nothing, so an early stop silently skips every later step, including the final call
    /// after LicenseNoticeStep7.
    /// </summary>
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(854);
        if (seed < (ulong)(long)xxbqjf.qidouc(855))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(383) < (ulong)(long)xxbqjf.qidouc(8))
            {
                seed ^= (ulong)xxbqjf.qidouc(856);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(857)).ToString(xxbqje.qidotz(47491)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47489)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep2.Run(seed, key, product);
    }
}
