using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep11
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(825);
        // Reaching LicenseCheckStep12 requires either a seed at or above this bound or a failed
        // length test.
        if (seed < (ulong)(long)xxbqjf.qidouc(826))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(583) < (ulong)(long)xxbqjf.qidouc(12))
            {
                seed ^= (ulong)xxbqjf.qidouc(827);
            }

            // Hash values depend on the runtime's string hashing, so tests should not rely on a
            // particular branch being taken.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(594)).ToString(xxbqje.qidotz(47232)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47258)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47261), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep12.Check(seed, key, product, out message);
    }
}
