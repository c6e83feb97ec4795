/*
 * Eighth link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * hands the seed, key and product to LicenseNoticeStep09.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep08
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(957);
            if (seed < (ulong)(long)ueuctc.gpdtll(958))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(959) < (ulong)(long)ueuctc.gpdtll(39))
                    seed ^= (ulong)ueuctc.gpdtll(960);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(961)).ToString(ueuctb.gpdtli(58687)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58637)))) < ueuctc.gpdtll(7))
                    return;
            }
            // The seed passed on carries this step's modulo and any XOR, so the next step's
            // remainder depends on what happened here.
            LicenseNoticeStep09.Advance(seed, licenseKey, product);
        }
    }
}
