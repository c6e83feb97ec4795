/*
 * Eighteenth link of the notice chain. It reduces the seed and may end the chain early; otherwise
 * it forwards the seed, key and product to LicenseNoticeStep19.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep18
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1001);
            if (seed < (ulong)(long)ueuctc.gpdtll(1002))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(551) < (ulong)(long)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(1003);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(368)).ToString(ueuctb.gpdtli(59016)).GetHashCode();
                // A return here stops every remaining step, including the gate that calls
                // ueucje.bgxjxz.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59248)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep19.Advance(seed, licenseKey, product);
        }
    }
}
