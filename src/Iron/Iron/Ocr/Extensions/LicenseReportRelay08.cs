/*
 * Eighth relay step, matching the others, forwarding to LicenseReportRelay09 with the seed after
 * its reduction and optional XOR.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay08 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(519);
            if (seed < (ulong)(long)ueuctc.gpdtll(520)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(521) < (ulong)(long)ueuctc.gpdtll(39)) seed ^= (ulong)ueuctc.gpdtll(522);
                // The remainder is formatted with a format string from ueuctb.gpdtli, so its text,
                // and hence the hash, depends on that string.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(523)).ToString(ueuctb.gpdtli(59560)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59562)).ToArray().Count()) return;
            }
            LicenseReportRelay09.Forward(seed, key, product);
        }
    }
}
