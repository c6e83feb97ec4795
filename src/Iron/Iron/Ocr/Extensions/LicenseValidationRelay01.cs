/*
 * First of seventeen validation relays: reduces the seed with ueuctc.gpdtll values, may XOR it,
 * and either returns a table-derived boolean early or defers to LicenseValidationRelay02.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay01 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(538);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(539))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(540) < (ulong)(long)ueuctc.gpdtll(541)) seed ^= (ulong)ueuctc.gpdtll(542);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(543)).ToString(ueuctb.gpdtli(59760));
                // The early answer is whether the value at index 0 is non-zero; key is not
                // examined here.
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59762)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay02.Check(seed, key, product);
        }
    }
}
