using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep15
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(842);
        // An early exit requires both this bound and the length test below; failing either sends
        // the seed onward.
        if (seed < (ulong)(long)xxbqjf.qidouc(843))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(844) < (ulong)(long)xxbqjf.qidouc(8))
            {
                seed ^= (ulong)xxbqjf.qidouc(845);
            }

            // Negative hashes render with the current culture's negative sign, which affects the
            // counted length.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(150)).ToString(xxbqje.qidotz(47105)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47111)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(47123), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep16.Check(seed, key, product, out message);
    }
}
