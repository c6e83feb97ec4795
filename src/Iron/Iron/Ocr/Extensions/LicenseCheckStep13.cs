using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep13
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(833);
        // Below this bound the seed may be XORed and may end the chain; otherwise
        // LicenseCheckStep14 runs.
        if (seed < (ulong)(long)xxbqjf.qidouc(105))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(834) < (ulong)(long)xxbqjf.qidouc(4))
            {
                seed ^= (ulong)xxbqjf.qidouc(835);
            }

            // The remainder, not the full seed, is formatted and hashed, so seeds sharing a
            // remainder hash alike within one process.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(836)).ToString(xxbqje.qidotz(47175)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47193)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47184), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep14.Check(seed, key, product, out message);
    }
}
