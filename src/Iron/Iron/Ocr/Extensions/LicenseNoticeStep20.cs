/*
 * Last link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * hands the seed, key and product to LicenseNoticeGate.Notify.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep20
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1008);
            if (seed < (ulong)(long)ueuctc.gpdtll(1009))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(684) < (ulong)(long)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(1010);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(1011)).ToString(ueuctb.gpdtli(59381)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59345)))) < ueuctc.gpdtll(7))
                    return;
            }
            // The gate then adds the current millisecond to this seed and decides whether
            // ueucje.bgxjxz runs.
            LicenseNoticeGate.Notify(seed, licenseKey, product);
        }
    }
}
