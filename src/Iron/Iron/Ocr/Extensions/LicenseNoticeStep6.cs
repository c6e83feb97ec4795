using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep6
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        // A negative looked-up int sign-extends through long and becomes a very large unsigned
        // divisor.
        seed %= (ulong)(long)xxbqjf.qidouc(872);
        if (seed < (ulong)(long)xxbqjf.qidouc(873))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(294) < (ulong)(long)xxbqjf.qidouc(8))
            {
                seed ^= (ulong)xxbqjf.qidouc(874);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(875)).ToString(xxbqje.qidotz(47549)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47429)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep7.Run(seed, key, product);
    }
}
