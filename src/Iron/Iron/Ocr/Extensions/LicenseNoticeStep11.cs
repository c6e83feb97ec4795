/*
 * Eleventh link of the notice chain. It reduces the seed and may stop the chain; otherwise it
 * passes the seed, key and product to LicenseNoticeStep12.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep11
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(970);
            // A seed at or above the threshold skips the whole block and goes straight to
            // LicenseNoticeStep12, changed only by the modulo.
            if (seed < (ulong)(long)ueuctc.gpdtll(971))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(972) < (ulong)(long)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(973);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(858)).ToString(ueuctb.gpdtli(58926)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58884)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep12.Advance(seed, licenseKey, product);
        }
    }
}
