using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep10
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // Only the modulo and XOR change the seed forwarded to LicenseCheckStep11; the hashing
        // does not.
        seed %= (ulong)(long)xxbqjf.qidouc(821);
        if (seed < (ulong)(long)xxbqjf.qidouc(822))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(823) < (ulong)(long)xxbqjf.qidouc(14))
            {
                seed ^= (ulong)xxbqjf.qidouc(824);
            }

            // The hashed text is discarded after the length test; only the outcome of that test
            // matters.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(51)).ToString(xxbqje.qidotz(47330)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47328)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47359), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep11.Check(seed, key, product, out message);
    }
}
