/*
 * Second relay: the same reduce, compare, XOR and length test with its own table indices,
 * forwarding to LicenseReportRelay03 unless the test returns early.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay02 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            // A zero divisor here would throw DivideByZeroException out of the whole chain.
            seed %= (ulong)(long)ueuctc.gpdtll(492);
            if (seed < (ulong)(long)ueuctc.gpdtll(493)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(494) < (ulong)(long)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(495);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(106)).ToString(ueuctb.gpdtli(59417)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59419)).ToArray().Count()) return;
            }
            LicenseReportRelay03.Forward(seed, key, product);
        }
    }
}
