/*
 * Thirteenth validation relay in the same form, deferring to LicenseValidationRelay14.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay13 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(597);
            // An exception from any fetch or modulo here propagates up to
            // LicenseValidation.Validate, which turns it into a LicensingException.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(69))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(598) < (ulong)(long)ueuctc.gpdtll(373)) seed ^= (ulong)ueuctc.gpdtll(599);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(600)).ToString(ueuctb.gpdtli(59993));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59995)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay14.Check(seed, key, product);
        }
    }
}
