/*
 * Tenth relay step, identical in form, passing its computed seed along to LicenseReportRelay11.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay10 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            // After this modulo the seed lies between 0 and one less than the fetched divisor,
            // which bounds the comparison below.
            seed %= (ulong)(long)ueuctc.gpdtll(528);
            if (seed < (ulong)(long)ueuctc.gpdtll(529)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(530) < (ulong)(long)ueuctc.gpdtll(7)) seed ^= (ulong)ueuctc.gpdtll(531);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(455)).ToString(ueuctb.gpdtli(59522)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59528)).ToArray().Count()) return;
            }
            LicenseReportRelay11.Forward(seed, key, product);
        }
    }
}
