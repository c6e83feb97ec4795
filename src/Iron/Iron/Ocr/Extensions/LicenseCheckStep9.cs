using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep9
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // A previous step's XOR can lift the seed above that step's divisor, so no earlier bound
        // is assumed to still hold here.
        seed %= (ulong)(long)xxbqjf.qidouc(816);
        if (seed < (ulong)(long)xxbqjf.qidouc(817))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(818) < (ulong)(long)xxbqjf.qidouc(13))
            {
                seed ^= (ulong)xxbqjf.qidouc(819);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(820)).ToString(xxbqje.qidotz(47308)).GetHashCode();
            // hash is an int, so its text is at most eleven characters, for example -2147483648,
            // before the suffix is added.
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47298)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47321), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep10.Check(seed, key, product, out message);
    }
}
