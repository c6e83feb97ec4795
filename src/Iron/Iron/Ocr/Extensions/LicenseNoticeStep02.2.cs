/*
 * Second link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * forwards the seed, key and product to LicenseNoticeStep03.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep02
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(934);
            if (seed < (ulong)(long)ueuctc.gpdtll(935))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(936) < (ulong)(long)ueuctc.gpdtll(10))
                    seed ^= (ulong)ueuctc.gpdtll(937);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(289)).ToString(ueuctb.gpdtli(58264)).GetHashCode();
                // The hash text has 1 to 11 characters; for example, -2147483648 has 11. A
                // negative hash therefore counts one extra character for its minus sign.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58476)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep03.Advance(seed, licenseKey, product);
        }
    }
}
