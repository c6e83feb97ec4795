/*
 * Fourth validation relay following the common pattern, deferring to LicenseValidationRelay05 when
 * its length test does not return first.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay04 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(554);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(555))) {
                // For instance, a remainder of 2 against a limit of 3 triggers the XOR, while 3 or
                // more leaves the seed as it is.
                if (seed % (ulong)(long)ueuctc.gpdtll(412) < (ulong)(long)ueuctc.gpdtll(556)) seed ^= (ulong)ueuctc.gpdtll(557);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(558)).ToString(ueuctb.gpdtli(59707));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59653)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay05.Check(seed, key, product);
        }
    }
}
