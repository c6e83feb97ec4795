/*
 * Third link of the notice chain. It reduces the seed and may stop the chain; otherwise it passes
 * the seed, key and product to LicenseNoticeStep04.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep03
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(938);
            // Unlike the check chain, this comparison is done in ulong. A negative looked-up
            // threshold is cast to a huge value, so almost every seed falls below it.
            if (seed < (ulong)(long)ueuctc.gpdtll(939))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(940) < (ulong)(long)ueuctc.gpdtll(37))
                    seed ^= (ulong)ueuctc.gpdtll(941);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(881)).ToString(ueuctb.gpdtli(58457)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58413)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep04.Advance(seed, licenseKey, product);
        }
    }
}
