/*
 * Tenth validation relay: same reduce, compare, XOR and length test, then LicenseValidationRelay11
 * decides.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay10 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(584);
            // This threshold shares index 565 with LicenseValidationRelay06; a seed equal to it is
            // not less than it, so it skips the block.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(565))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(585) < (ulong)(long)ueuctc.gpdtll(16)) seed ^= (ulong)ueuctc.gpdtll(586);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(587)).ToString(ueuctb.gpdtli(59799));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59793)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay11.Check(seed, key, product);
        }
    }
}
