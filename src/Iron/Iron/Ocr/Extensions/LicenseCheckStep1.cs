using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class LicenseCheckStep1
{
    /// <summary>
    /// Works on the seed left by the caller and passes its own reduced seed on, so later steps
    /// depend on this one running first.
    /// </summary>
    internal static bool Check(ulong seed, string key, xxbprn product, out string message)
    {
        seed %= (ulong)(long)xxbqjf.qidouc(782);
        if (seed < (ulong)(long)xxbqjf.qidouc(783))
        {
            if (seed % (ulong)(long)xxbqjf.qidouc(784) < (ulong)(long)xxbqjf.qidouc(32))
            {
                seed ^= (ulong)xxbqjf.qidouc(785);
            }

            int hash = (seed % (ulong)(long)xxbqjf.qidouc(786)).ToString(xxbqje.qidotz(48694)).GetHashCode();
            // A negative hash carries a minus sign, adding one character to the counted length.
            if (Enumerable.ToArray(hash + xxbqje.qidotz(49096)).Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(49091), seed);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return LicenseCheckStep2.Check(seed, key, product, out message);
    }
}
