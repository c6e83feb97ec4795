/*
 * Fifteenth link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep16.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep15
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(987);
            if (seed < (ulong)(long)ueuctc.gpdtll(988))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(989) < (ulong)(long)ueuctc.gpdtll(39))
                    seed ^= (ulong)ueuctc.gpdtll(990);
                // Because the string hash can be randomized per process on .NET Core, whether this
                // step returns early can vary between runs.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(991)).ToString(ueuctb.gpdtli(59081)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59044)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep16.Advance(seed, licenseKey, product);
        }
    }
}
