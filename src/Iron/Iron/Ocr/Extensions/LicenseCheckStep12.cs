using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep12
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // A zero from the lookup here would throw DivideByZeroException before any check runs.
        seed %= (ulong)(long)xxbqjf.qidouc(828);
        if (seed < (ulong)(long)xxbqjf.qidouc(829))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(830) < (ulong)(long)xxbqjf.qidouc(32))
            {
                seed ^= (ulong)xxbqjf.qidouc(831);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(832)).ToString(xxbqje.qidotz(47270)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47268)).Count() < xxbqjf.qidouc(6))
            {
                // Formats the current seed into the message; key and product are only carried
                // through, not examined, in this step.
                message = string.Format(xxbqje.qidotz(47283), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep13.Check(seed, key, product, out message);
    }
}
