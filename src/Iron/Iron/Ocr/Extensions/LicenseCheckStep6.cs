using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep6
{
    /// <summary>
    /// Reduce, maybe XOR, maybe stop, else forward to LicenseCheckStep7.
    /// </summary>
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(804);
        if (seed < (ulong)(long)xxbqjf.qidouc(805))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(30) < (ulong)(long)xxbqjf.qidouc(32))
            {
                seed ^= (ulong)xxbqjf.qidouc(806);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(701)).ToString(xxbqje.qidotz(49006)).GetHashCode();
            // The length test depends on the hash's sign and digit count; for example, -123 gives
            // four characters before the suffix.
            if (Enumerable.ToArray(hash + xxbqje.qidotz(48992)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(49019), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep7.Check(seed, key, product, out message);
    }
}
