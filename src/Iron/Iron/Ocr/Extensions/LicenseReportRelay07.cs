/*
 * Seventh relay step in the same pattern, continuing the chain to LicenseReportRelay08 unless its
 * length test returns first.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay07 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(514);
            if (seed < (ulong)(long)ueuctc.gpdtll(515)) {
                // For instance, if the seed were 13, the divisor 5 and the limit 4, the remainder
                // 3 is below 4, so the XOR is applied.
                if (seed % (ulong)(long)ueuctc.gpdtll(516) < (ulong)(long)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(517);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(518)).ToString(ueuctb.gpdtli(59611)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59557)).ToArray().Count()) return;
            }
            LicenseReportRelay08.Forward(seed, key, product);
        }
    }
}
