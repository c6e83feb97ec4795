using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep17
{
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(849);
        // This is the last arithmetic step; whatever seed survives goes to LicenseCheckFinal,
        // which adds the current millisecond.
        if (seed < (ulong)(long)xxbqjf.qidouc(850))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(851) < (ulong)(long)xxbqjf.qidouc(8))
            {
                seed ^= (ulong)xxbqjf.qidouc(852);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(113)).ToString(xxbqje.qidotz(47579)).GetHashCode();
            if (Enumerable.ToArray(hash + xxbqje.qidotz(47577)).Count() < xxbqjf.qidouc(6))
            {
                // This is the final point in the chain where a message built from the seed alone
                // can be returned.
                message = string.Format(xxbqje.qidotz(47568), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckFinal.Check(seed, key, product, out message);
    }
}
