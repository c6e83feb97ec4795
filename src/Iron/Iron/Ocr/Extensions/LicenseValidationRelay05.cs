/*
 * Fifth validation relay: transforms the seed and passes seed, key and product to
 * LicenseValidationRelay06 unless it answers early.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay05 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(559);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(560))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(561) < (ulong)(long)ueuctc.gpdtll(473)) seed ^= (ulong)ueuctc.gpdtll(562);
                // Formatting uses a string from ueuctb.gpdtli, so the text length, and the test
                // below, depend on that format as well as the remainder.
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(563)).ToString(ueuctb.gpdtli(59676));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59678)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay06.Check(seed, key, product);
        }
    }
}
