using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep2
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // Right after this, seed is below the looked-up divisor; a zero divisor throws
        // DivideByZeroException.
        seed %= (ulong)(long)xxbqjf.qidouc(787);
        if (seed < (ulong)(long)xxbqjf.qidouc(788))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(21) < (ulong)(long)xxbqjf.qidouc(33))
            {
                seed ^= (ulong)xxbqjf.qidouc(789);
            }

            // String.GetHashCode is not stable across runtimes or processes, so this branch may
            // differ between runs.
            int hash = (seed % (ulong)(long)xxbqjf.qidouc(721)).ToString(xxbqje.qidotz(49111)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(49129)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(49120), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep3.Check(seed, key, product, out message);
    }
}
