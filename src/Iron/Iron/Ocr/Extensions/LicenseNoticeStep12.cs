/*
 * Twelfth link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * hands the seed, key and product to LicenseNoticeStep13.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep12
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(974);
            if (seed < (ulong)(long)ueuctc.gpdtll(975))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(976) < (ulong)(long)ueuctc.gpdtll(7))
                    seed ^= (ulong)ueuctc.gpdtll(977);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(978)).ToString(ueuctb.gpdtli(58906)).GetHashCode();
                // Counts the characters of the hash text plus a looked-up suffix. For example, a
                // hash of -5 and a one-character suffix give 3, which is tested against index 7.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(59112)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep13.Advance(seed, licenseKey, product);
        }
    }
}
