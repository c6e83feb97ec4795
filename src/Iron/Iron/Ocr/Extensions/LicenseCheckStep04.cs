/*
 * Fourth link of the license check chain. It reduces the seed and may return a looked-up boolean
 * early; otherwise it hands everything to LicenseCheckStep05.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep04
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1023);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(36)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(1024) < (ulong)(long)ueuctc.gpdtll(560))
                    seed ^= (ulong)ueuctc.gpdtll(1025);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1026)).ToString(ueuctb.gpdtli(55550));
                // Counts the characters of the formatted remainder plus a looked-up suffix. For
                // example, a three-character number and a two-character suffix give 5, which is
                // compared against the value at index 7.
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55675)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseCheckStep05.Evaluate(seed, licenseKey, product);
        }
    }
}
