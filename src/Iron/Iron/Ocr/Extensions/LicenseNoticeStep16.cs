/*
 * Sixteenth link of the notice chain. It reduces the seed and may end the chain early; otherwise
 * it hands the seed, key and product to LicenseNoticeStep17.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep16
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(992);
            if (seed < (ulong)(long)ueuctc.gpdtll(993))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(994) < (ulong)(long)ueuctc.gpdtll(39))
                    seed ^= (ulong)ueuctc.gpdtll(995);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(722)).ToString(ueuctb.gpdtli(59043)).GetHashCode();
                // The count covers the hash digits, any minus sign, and the suffix, so it is at
                // least the suffix length plus one.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59055)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep17.Advance(seed, licenseKey, product);
        }
    }
}
