/*
 * Fourteenth validation relay; its answer is the index-0 boolean or LicenseValidationRelay15's
 * result.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay14 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(601);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(602))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(603) < (ulong)(long)ueuctc.gpdtll(604)) seed ^= (ulong)ueuctc.gpdtll(605);
                // string.Concat joins digits and suffix and ToArray().Count() is their combined
                // length; for instance 3 digits plus a 2-character suffix give 5.
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(606)).ToString(ueuctb.gpdtli(59954));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59964)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay15.Check(seed, key, product);
        }
    }
}
