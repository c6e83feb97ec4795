using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep3
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(790);
        // Only seeds under this bound can stop the chain here; larger ones go straight to
        // LicenseCheckStep4.
        if (seed < (ulong)(long)xxbqjf.qidouc(791))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(792) < (ulong)(long)xxbqjf.qidouc(32))
            {
                // The XOR applies only to seeds in the sub-range tested above, and the changed
                // seed is what later steps receive.
                seed ^= (ulong)xxbqjf.qidouc(793);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(794)).ToString(xxbqje.qidotz(49141)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(49039)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(49030), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep4.Check(seed, key, product, out message);
    }
}
