using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep5
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(868);
        if (seed < (ulong)(long)xxbqjf.qidouc(869))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(870) < (ulong)(long)xxbqjf.qidouc(32))
            {
                seed ^= (ulong)xxbqjf.qidouc(871);
            }

            // String hash codes can vary by process and runtime, so whether this return fires is
            // not fixed for a given seed.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(769)).ToString(xxbqje.qidotz(47524)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47546)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep6.Run(seed, key, product);
    }
}
