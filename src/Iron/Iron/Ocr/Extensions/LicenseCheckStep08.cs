/*
 * Eighth link of the license check chain. It reduces the seed and may return a looked-up boolean
 * early; otherwise it passes the seed, key and product to LicenseCheckStep09.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep08
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            // For example, a seed of 1000 and a modulus of 300 leave 100, which is then compared
            // against the threshold at index 72. From here on, only the reduced value matters.
            seed %= (ulong)(long)ueuctc.gpdtll(1036);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(72)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(225) < (ulong)(long)ueuctc.gpdtll(468))
                    seed ^= (ulong)ueuctc.gpdtll(1037);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1038)).ToString(ueuctb.gpdtli(55738));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55923)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep09.Evaluate(seed, licenseKey, product);
        }
    }
}
