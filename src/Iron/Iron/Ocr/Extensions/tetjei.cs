/*
 * Last stage of the repeated pattern, and a seed that passes it goes on to tetjej.yrsafu, where
 * the time-dependent check runs.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjei {
        internal static bool arwawq(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1126);
            if (seed < (decimal)(long)tetjmj.ahrtge(81)) {
                // The XOR comes after the reduction, so the XORed value can be larger than the
                // modulus applied above.
                if (seed % (ulong)(long)tetjmj.ahrtge(173) < (ulong)(long)tetjmj.ahrtge(1127)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1128);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1129)).ToString(tetjmi.ahrtgb(15092));
                if (string.Concat(digits, tetjmi.ahrtgb(14994)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjej.yrsafu(seed, key, context);
        }
    }
}
