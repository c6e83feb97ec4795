/*
 * Fourteenth link of the notice chain. It reduces the seed and may end the chain early; otherwise
 * it forwards the seed, key and product to LicenseNoticeStep15.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep14
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(983);
            if (seed < (ulong)(long)ueuctc.gpdtll(984))
            {
                // Whether the seed is XORed depends on its remainder against the value at index
                // 37, so two nearby seeds can take different paths.
                if (seed % (ulong)(long)ueuctc.gpdtll(360) < (ulong)(long)ueuctc.gpdtll(37))
                    seed ^= (ulong)ueuctc.gpdtll(985);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(986)).ToString(ueuctb.gpdtli(59076)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59073)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep15.Advance(seed, licenseKey, product);
        }
    }
}
