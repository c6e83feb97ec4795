/*
 * Ninth link of the notice chain. It reduces the seed and may stop the chain; otherwise it passes
 * the seed, key and product to LicenseNoticeStep10.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep09
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            // For example, a seed of 50 and a modulus of 7 leave 1. Every test below in this step
            // uses only that reduced value.
            seed %= (ulong)(long)ueuctc.gpdtll(962);
            if (seed < (ulong)(long)ueuctc.gpdtll(963))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(964) < (ulong)(long)ueuctc.gpdtll(16))
                    seed ^= (ulong)ueuctc.gpdtll(965);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(966)).ToString(ueuctb.gpdtli(58644)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58972)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep10.Advance(seed, licenseKey, product);
        }
    }
}
