/*
 * Last link of the license check chain. It reduces the seed and may return a looked-up boolean
 * early; otherwise it hands the seed, key and product to ueucip.ijxijf.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep09
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1039);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(78)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(20) < (ulong)(long)ueuctc.gpdtll(16))
                    seed ^= (ulong)ueuctc.gpdtll(1040);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1041)).ToString(ueuctb.gpdtli(55886));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55845)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            // The result of ueucip.ijxijf becomes the result of Validate whenever no earlier step
            // returned first.
            return ueucip.ijxijf(seed, licenseKey, product);
        }
    }
}
