/*
 * Tenth link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * forwards the seed, key and product to LicenseNoticeStep11.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep10
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(967);
            if (seed < (ulong)(long)ueuctc.gpdtll(410))
            {
                // The XOR flips the seed's bits wherever the looked-up mask has a one; for
                // example, 12 ^ 10 gives 6.
                if (seed % (ulong)(long)ueuctc.gpdtll(968) < (ulong)(long)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(969);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(252)).ToString(ueuctb.gpdtli(58971)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58912)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep11.Advance(seed, licenseKey, product);
        }
    }
}
