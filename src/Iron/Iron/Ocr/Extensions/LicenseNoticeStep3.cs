using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep3
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        // Unlike the check chain, stopping here produces no message; the caller cannot tell
        // whether the chain finished.
        seed %= (ulong)(long)xxbqjf.qidouc(861);
        if (seed < (ulong)(long)xxbqjf.qidouc(862))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(710) < (ulong)(long)xxbqjf.qidouc(8))
            {
                seed ^= (ulong)xxbqjf.qidouc(863);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(599)).ToString(xxbqje.qidotz(47510)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47508)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep4.Run(seed, key, product);
    }
}
