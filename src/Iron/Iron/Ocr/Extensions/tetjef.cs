/*
 * Continues the chain toward tetjeg.yerjjv, whose result is the same boolean that the final stage
 * or an early exit produces.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjef {
        internal static bool xannrq(ulong seed, string key, tetiug context) {
            // Reducing first keeps the seed below the modulus before it is compared, XORed and
            // formatted.
            seed %= (ulong)(long)tetjmj.ahrtge(1115);
            if (seed < (decimal)(long)tetjmj.ahrtge(43)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(137) < (ulong)(long)tetjmj.ahrtge(90)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1116);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1117)).ToString(tetjmi.ahrtgb(14913));
                if (string.Concat(digits, tetjmi.ahrtgb(14940)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjeg.yerjjv(seed, key, context);
        }
    }
}
