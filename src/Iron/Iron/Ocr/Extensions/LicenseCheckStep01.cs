/*
 * One link of the license check chain. It reduces the seed and may finish early with a looked-up
 * boolean; otherwise it hands the current seed, key and product to LicenseCheckStep02.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep01
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            // A zero modulus here throws DivideByZeroException, which Validate wraps into a
            // LicensingException. Later steps receive this reduced seed, not the original one.
            seed %= (ulong)(long)ueuctc.gpdtll(1013);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(52)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(78) < (ulong)(long)ueuctc.gpdtll(631))
                    seed ^= (ulong)ueuctc.gpdtll(1014);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1015)).ToString(ueuctb.gpdtli(55414));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55375)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep02.Evaluate(seed, licenseKey, product);
        }
    }
}
