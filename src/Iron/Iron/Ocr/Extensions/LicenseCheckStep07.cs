/*
 * Seventh link of the license check chain. It reduces the seed and may end the check early with a
 * looked-up boolean; otherwise it hands everything to LicenseCheckStep08.
 */
namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckStep07
    {
        internal static bool Evaluate(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)(long)ueuctc.gpdtll(1033);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(561)))
            {
                if (seed % (ulong)(long)ueuctc.gpdtll(714) < (ulong)(long)ueuctc.gpdtll(581))
                    seed ^= (ulong)ueuctc.gpdtll(1034);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(1035)).ToString(ueuctb.gpdtli(55715));
                if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)string.Concat(digits, ueuctb.gpdtli(55727)))) < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            // This call is reached either when the seed was not below the threshold or when the
            // length test passed. The seed passed on may differ from the one received, because of
            // the modulo and the XOR.
            return LicenseCheckStep08.Evaluate(seed, licenseKey, product);
        }
    }
}
