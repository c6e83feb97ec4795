/*
 * Sixth link of the notice chain. It reduces the seed and may end the chain early; otherwise it
 * forwards the seed, key and product to LicenseNoticeStep07.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep06
    {
        internal static void Advance(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(949);
            if (seed < (ulong)(long)ueuctc.gpdtll(950))
            {
                // The XOR runs only when this remainder is below the value at index 8; otherwise
                // the seed goes on with just the modulo applied.
                if (seed % (ulong)(long)ueuctc.gpdtll(951) < (ulong)(long)ueuctc.gpdtll(8))
                    seed ^= (ulong)ueuctc.gpdtll(952);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(268)).ToString(ueuctb.gpdtli(58689)).GetHashCode();
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + ueuctb.gpdtli(58691)))) < ueuctc.gpdtll(7))
                    return;
            }
            LicenseNoticeStep07.Advance(seed, licenseKey, product);
        }
    }
}
