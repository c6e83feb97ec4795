/*
 * Applies the stage pattern with its own moduli and thresholds and returns the result of
 * tetjeh.grefxb unchanged.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjeg {
        internal static bool yerjjv(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1118);
            if (seed < (decimal)(long)tetjmj.ahrtge(131)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(1119) < (ulong)(long)tetjmj.ahrtge(1120)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1121);
                }
                // The digits string is built from the seed's remainder, and after that only its
                // length matters, since its characters are not inspected.
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1122)).ToString(tetjmi.ahrtgb(14958));
                if (string.Concat(digits, tetjmi.ahrtgb(14954)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjeh.grefxb(seed, key, context);
        }
    }
}
