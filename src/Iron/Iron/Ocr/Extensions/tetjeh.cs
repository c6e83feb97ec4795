/*
 * A stage near the end of the repeated pattern, which forwards to tetjei.arwawq after the reduce,
 * optional XOR, format and length steps.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjeh {
        internal static bool grefxb(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1123);
            if (seed < (decimal)(long)tetjmj.ahrtge(158)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(97) < (ulong)(long)tetjmj.ahrtge(205)) {
                    // The XOR constant differs per stage, so the seed that reaches tetjej depends
                    // on which of these branches ran along the way.
                    seed ^= (ulong)(long)tetjmj.ahrtge(1124);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1125)).ToString(tetjmi.ahrtgb(14869));
                if (string.Concat(digits, tetjmi.ahrtgb(14909)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjei.arwawq(seed, key, context);
        }
    }
}
