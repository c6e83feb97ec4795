/*
 * Third link of the license check chain. It reduces the seed and may end the check early with a
 * looked-up boolean; otherwise it forwards the seed, key and product to LicenseCheckStep04.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep03
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1019);
            // Both sides are compared as decimal. A negative looked-up threshold makes this block
            // unreachable, because the ulong seed is never below zero.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(1020)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(881) < (ulong)(long)ueuctc.gpdtll(817))
                    seed ^= (ulong)ueuctc.gpdtll(1021);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1022)).ToString(ueuctb.gpdtli(55296));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55298)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep04.Evaluate(seed, licenseKey, product);
        }
    }
}
