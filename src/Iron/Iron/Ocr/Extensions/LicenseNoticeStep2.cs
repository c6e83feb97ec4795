using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep2
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        // Reduces the seed by a looked-up divisor; a zero divisor throws DivideByZeroException
        // before any early stop.
        seed %= (ulong)(long)xxbqjf.qidouc(858);
        if (seed < (ulong)(long)xxbqjf.qidouc(859))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(860) < (ulong)(long)xxbqjf.qidouc(12))
            {
                seed ^= (ulong)xxbqjf.qidouc(243);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(703)).ToString(xxbqje.qidotz(47513)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47519)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep3.Run(seed, key, product);
    }
}
