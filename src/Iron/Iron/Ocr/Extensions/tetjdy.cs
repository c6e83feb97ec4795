/*
 * Reduces seed by a tetjmj.ahrtge modulus, may return a fixed result early, and otherwise passes
 * the reduced seed, key and context on to tetjdz.jhkpmp.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjdy {
        internal static bool oyvpwx(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1092);
            if (seed < (decimal)(long)tetjmj.ahrtge(83)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(18) < (ulong)(long)tetjmj.ahrtge(1093)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1094);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1095)).ToString(tetjmi.ahrtgb(15480));
                // Counting the characters of the concatenation gives its combined length, and when
                // that length is short the chain stops here.
                if (string.Concat(digits, tetjmi.ahrtgb(15482)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjdz.jhkpmp(seed, key, context);
        }
    }
}
