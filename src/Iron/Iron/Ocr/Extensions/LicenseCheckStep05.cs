/*
 * Fifth link of the license check chain. It reduces the seed and may finish early with a looked-up
 * boolean; otherwise it passes the seed, key and product to LicenseCheckStep06.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep05
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            // The (ulong)(long) cast turns a negative looked-up modulus into a very large ulong.
            // For example, -1 becomes 18446744073709551615, which leaves smaller seeds unchanged
            // by the %.
            seed %= (ulong)(long)ueuctc.gpdtll(1027);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(134)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(17) < (ulong)(long)ueuctc.gpdtll(124))
                    seed ^= (ulong)ueuctc.gpdtll(1028);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1029)).ToString(ueuctb.gpdtli(55638));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55632)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep06.Evaluate(seed, licenseKey, product);
        }
    }
}
