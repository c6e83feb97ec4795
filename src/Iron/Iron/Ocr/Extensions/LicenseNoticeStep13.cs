/*
 * Thirteenth link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep14.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep13
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            // For example, a seed of 100 and a modulus of 30 leave 10. The original seed is not
            // used again anywhere along the chain.
            seed %= (ulong)(long)ueuctc.gpdtll(979);
            if (seed < (ulong)(long)ueuctc.gpdtll(980))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(981) < (ulong)(long)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(982);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(604)).ToString(ueuctb.gpdtli(59127)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59133)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep14.Advance(seed, licenseKey, product);
        }
    }
}
