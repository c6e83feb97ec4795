/*
 * Reduces and tests the seed like the stages before it and forwards to tetjee.ocyqmj.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjed {
        internal static bool rbkxnt(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1109);
            // The early return lies inside this branch, so a seed at or above the bound always
            // reaches the next stage with its reduced value.
            if (seed < (decimal)(long)tetjmj.ahrtge(101)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(92) < (ulong)(long)tetjmj.ahrtge(633)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1110);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1111)).ToString(tetjmi.ahrtgb(15355));
                if (string.Concat(digits, tetjmi.ahrtgb(15247)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjee.ocyqmj(seed, key, context);
        }
    }
}
