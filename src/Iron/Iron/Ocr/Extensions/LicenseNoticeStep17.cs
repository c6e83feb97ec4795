/*
 * Seventeenth link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep18.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep17
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            // A zero looked-up modulus throws here, and the exception leaves the chain uncaught,
            // so later steps do not run.
            seed %= (ulong)(long)ueuctc.gpdtll(996);
            if (seed < (ulong)(long)ueuctc.gpdtll(997))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(998) < (ulong)(long)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(999);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(1000)).ToString(ueuctb.gpdtli(59062)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59009)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep18.Advance(seed, licenseKey, product);
        }
    }
}
