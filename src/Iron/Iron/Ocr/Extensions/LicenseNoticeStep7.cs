using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep7
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(876);
        if (seed < (ulong)(long)xxbqjf.qidouc(877))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(878) < (ulong)(long)xxbqjf.qidouc(12))
            {
                seed ^= (ulong)xxbqjf.qidouc(879);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(112)).ToString(xxbqje.qidotz(47446)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47444)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        // This call is reached only when no earlier notice step returned, with the seed as reduced
        // and possibly XORed by all seven steps.
        xxbpzh.fikamq(seed, key, product);
    }
}
