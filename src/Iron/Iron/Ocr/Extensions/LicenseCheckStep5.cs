using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep5
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(799);
        // Seeds at or above this bound skip both the XOR and the early return.
        if (seed < (ulong)(long)xxbqjf.qidouc(800))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(801) < (ulong)(long)xxbqjf.qidouc(35))
            {
                seed ^= (ulong)xxbqjf.qidouc(802);
            }

            // The remainder is formatted with a looked-up format string before hashing; a format
            // the runtime rejects throws FormatException.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(803)).ToString(xxbqje.qidotz(48968)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(48974)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48965), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep6.Check(seed, key, product, out message);
    }
}
