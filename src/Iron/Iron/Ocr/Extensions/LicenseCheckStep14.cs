using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep14
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(837);
        // key and product pass through every step unchanged; only LicenseCheckFinal and what it
        // calls read them.
        if (seed < (ulong)(long)xxbqjf.qidouc(838))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(839) < (ulong)(long)xxbqjf.qidouc(6))
            {
                seed ^= (ulong)xxbqjf.qidouc(840);
            }

            // ToString with a format string uses the current culture, so the hashed text may vary
            // by locale.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(841)).ToString(xxbqje.qidotz(47205)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47231)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47222), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep15.Check(seed, key, product, out message);
    }
}
