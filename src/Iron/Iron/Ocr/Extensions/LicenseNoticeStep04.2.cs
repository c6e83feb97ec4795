/*
 * Fourth link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * hands the seed, key and product to LicenseNoticeStep05.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep04
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(942);
            if (seed < (ulong)(long)ueuctc.gpdtll(943))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(944) < (ulong)(long)ueuctc.gpdtll(16))
                    seed ^= (ulong)ueuctc.gpdtll(945);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(772)).ToString(ueuctb.gpdtli(58420)).GetHashCode();
                // A return here ends the notice chain for this call, so neither
                // LicenseNoticeGate.Notify nor ueucje.bgxjxz is reached.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58383)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep05.Advance(seed, licenseKey, product);
        }
    }
}
