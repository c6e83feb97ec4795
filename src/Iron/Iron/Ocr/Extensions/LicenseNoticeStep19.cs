/*
 * Nineteenth link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep20.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep19
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1004);
            if (seed < (ulong)(long)ueuctc.gpdtll(1005))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(656) < (ulong)(long)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(1006);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(1007)).ToString(ueuctb.gpdtli(59172)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59374)))) < ueuctc.gpdtll(7))
                    return;
            }
            // This call is reached when the seed was at or above the threshold, or when the length
            // test passed.
            LicenseNoticeStep20.Advance(seed, licenseKey, product);
        }
    }
}
