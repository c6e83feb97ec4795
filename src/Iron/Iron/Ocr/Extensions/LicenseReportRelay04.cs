/*
 * Fourth relay step: reduces the seed modulo a table value, applies the guarded XOR and length
 * test, then calls LicenseReportRelay05.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay04 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(500);
            // Seeds at or above this threshold skip the block and are forwarded without any XOR or
            // early return.
            if (seed < (ulong)(long)ueuctc.gpdtll(501)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(502) < (ulong)(long)ueuctc.gpdtll(7)) seed ^= (ulong)ueuctc.gpdtll(503);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(504)).ToString(ueuctb.gpdtli(59635)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59645)).ToArray().Count()) return;
            }
            LicenseReportRelay05.Forward(seed, key, product);
        }
    }
}
