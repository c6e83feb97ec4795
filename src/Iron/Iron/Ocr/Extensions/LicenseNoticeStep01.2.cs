/*
 * First link of the notice chain. It reduces the seed and may stop the whole chain by returning;
 * otherwise it passes the seed, key and product to LicenseNoticeStep02.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep01
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(930);
            if (seed < (ulong)(long)ueuctc.gpdtll(931))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(540) < (ulong)(long)ueuctc.gpdtll(7))
                    seed ^= (ulong)ueuctc.gpdtll(932);
                // On .NET Core, string.GetHashCode is randomized per process, so this hash, and
                // the length tested next, can differ between runs for the same seed.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(933)).ToString(ueuctb.gpdtli(58263)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58257)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep02.Advance(seed, licenseKey, product);
        }
    }
}
