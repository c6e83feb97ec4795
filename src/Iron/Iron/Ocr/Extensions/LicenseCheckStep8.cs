using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep8
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(812);
        // An early stop is only possible below this bound.
        if (seed < (ulong)(long)xxbqjf.qidouc(813))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(814) < (ulong)(long)xxbqjf.qidouc(12))
            {
                // Toggles bits of the seed; each step applies its XOR at most once.
                seed ^= (ulong)xxbqjf.qidouc(566);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(815)).ToString(xxbqje.qidotz(48940)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(48934)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48953), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep9.Check(seed, key, product, out message);
    }
}
