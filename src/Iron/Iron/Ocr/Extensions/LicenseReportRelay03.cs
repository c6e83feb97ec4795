/*
 * Third relay step, shaped like the others, passes the seed it reduced and possibly XOR-ed to
 * LicenseReportRelay04; key and product pass through untouched.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay03 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(496);
            if (seed < (ulong)(long)ueuctc.gpdtll(497)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(74) < (ulong)(long)ueuctc.gpdtll(40)) seed ^= (ulong)ueuctc.gpdtll(498);
                // Where string hashing is randomized per process, as on .NET Core, this hash can
                // differ between runs.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(499)).ToString(ueuctb.gpdtli(59630)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59624)).ToArray().Count()) return;
            }
            LicenseReportRelay04.Forward(seed, key, product);
        }
    }
}
