/*
 * One more stage of the modulus-and-length chain, which reuses the tetjmj index 1093 that tetjdy
 * also uses, before passing to tetjef.xannrq.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjee {
        internal static bool ocyqmj(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1112);
            if (seed < (decimal)(long)tetjmj.ahrtge(114)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(102) < (ulong)(long)tetjmj.ahrtge(1093)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1113);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1114)).ToString(tetjmi.ahrtgb(15277));
                // Returning here skips every later stage, including the time-based step in
                // tetjej.yrsafu, and on this path the key is never examined.
                if (string.Concat(digits, tetjmi.ahrtgb(15275)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjef.xannrq(seed, key, context);
        }
    }
}
