using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep7
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        // Only the remainder is kept, so larger values collapse; with a divisor of 10, 57 would
        // become 7.
        seed %= (ulong)(long)xxbqjf.qidouc(807);
        if (seed < (ulong)(long)xxbqjf.qidouc(808))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(809) < (ulong)(long)xxbqjf.qidouc(34))
            {
                seed ^= (ulong)xxbqjf.qidouc(810);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(811)).ToString(xxbqje.qidotz(48911)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(48897)).Count() < xxbqjf.qidouc(6))
            {
                // The message embeds the reduced seed, not the value the caller passed in.
                message = string.Format(xxbqje.qidotz(48920), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep8.Check(seed, key, product, out message);
    }
}
