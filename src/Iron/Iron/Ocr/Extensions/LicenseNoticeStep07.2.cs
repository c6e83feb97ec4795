/*
 * Seventh link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep08.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep07
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(953);
            if (seed < (ulong)(long)ueuctc.gpdtll(954))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(955) < (ulong)(long)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(956);
                // The remainder is formatted with a looked-up format before hashing, so within one
                // process the same remainder and format always give the same hash.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(911)).ToString(ueuctb.gpdtli(58711)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58672)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep08.Advance(seed, licenseKey, product);
        }
    }
}
