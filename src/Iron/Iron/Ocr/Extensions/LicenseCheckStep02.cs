/*
 * Second link of the license check chain. It reduces the seed and may return a looked-up boolean
 * early; otherwise it passes the seed, key and product on to LicenseCheckStep03.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep02
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1016);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(73)))
            {
                // The XOR runs only when this remainder is below the value at index 194, so
                // whether the seed changes depends on the reduced seed. Either way the seed flows
                // to step 3.
                if (seed % (ulong)(long)ueuctc.gpdtll(555) < (ulong)(long)ueuctc.gpdtll(194))
                    seed ^= (ulong)ueuctc.gpdtll(1017);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1018)).ToString(ueuctb.gpdtli(55386));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55349)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep03.Evaluate(seed, licenseKey, product);
        }
    }
}
