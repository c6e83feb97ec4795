/*
 * Fifth link of the notice chain. It reduces the seed and may stop the chain; otherwise it passes
 * the seed, key and product to LicenseNoticeStep06.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep05
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            // A zero modulus throws DivideByZeroException. Advance has no catch, so the exception
            // propagates to whoever started the chain.
            seed %= (ulong)(long)ueuctc.gpdtll(946);
            if (seed < (ulong)(long)ueuctc.gpdtll(947))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(936) < (ulong)(long)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(948);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(870)).ToString(ueuctb.gpdtli(58384)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58519)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep06.Advance(seed, licenseKey, product);
        }
    }
}
