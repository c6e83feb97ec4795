using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep4
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // Casting the looked-up int through long sign-extends it, so a negative value becomes a
        // very large unsigned divisor.
        seed %= (ulong)(long)xxbqjf.qidouc(795);
        if (seed < (ulong)(long)xxbqjf.qidouc(793))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(796) < (ulong)(long)xxbqjf.qidouc(12))
            {
                seed ^= (ulong)xxbqjf.qidouc(797);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(798)).ToString(xxbqje.qidotz(49067)).GetHashCode();
            // Enumerable.ToArray on a string yields its characters, so Count() here is just the
            // string length.
            if (Enumerable.ToArray(hash + xxbqje.qidotz(49069)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(49063), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep5.Check(seed, key, product, out message);
    }
}
