using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseNoticeStep4
{
    internal static void Run(ulong seed, string key, xxbprn product)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(864);
        // Only seeds below this bound can return early; others go straight to LicenseNoticeStep5
        // with the reduced value.
        if (seed < (ulong)(long)xxbqjf.qidouc(865))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(866) < (ulong)(long)xxbqjf.qidouc(6))
            {
                seed ^= (ulong)xxbqjf.qidouc(867);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(331)).ToString(xxbqje.qidotz(47535)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47533)).Count() < xxbqjf.qidouc(6))
            {
                return;
            }
        }
        LicenseNoticeStep5.Run(seed, key, product);
    }
}
