/*
 * Sixth link of the license check chain. It reduces the seed and may return a looked-up boolean
 * early; otherwise it forwards the seed, key and product to LicenseCheckStep07.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep06
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1030);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(66)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(547) < (ulong)(long)ueuctc.gpdtll(37))
                    seed ^= (ulong)ueuctc.gpdtll(1031);
                // The format string comes from ueuctb.gpdtli, so the character count tested next,
                // and with it the early return, depends on both the remainder and that format.
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1032)).ToString(ueuctb.gpdtli(55581));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55760)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep07.Evaluate(seed, licenseKey, product);
        }
    }
}
