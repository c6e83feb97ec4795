using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep16
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(846);
        // A seed at or above this bound reaches LicenseCheckStep17 exactly as reduced above.
        if (seed < (ulong)(long)xxbqjf.qidouc(847))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(409) < (ulong)(long)xxbqjf.qidouc(4))
            {
                seed ^= (ulong)xxbqjf.qidouc(848);
            }

            // Concatenating the int with a string calls its ToString, so the sign and all digits
            // count toward the length.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(413)).ToString(xxbqje.qidotz(47140)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47166)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47158), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep17.Check(seed, key, product, out message);
    }
}
