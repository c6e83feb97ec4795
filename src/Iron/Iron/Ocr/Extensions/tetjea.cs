/*
 * Applies the chain's stage pattern with its own constants and forwards to tetjeb.spojxx unless
 * the length test returns first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjea {
        internal static bool spfscm(ulong seed, string key, tetiug context) {
            // A zero modulus from tetjmj.ahrtge would throw DivideByZeroException here, as it
            // would at each remainder below.
            seed %= (ulong)(long)tetjmj.ahrtge(1099);
            if (seed < (decimal)(long)tetjmj.ahrtge(47)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(95) < (ulong)(long)tetjmj.ahrtge(149)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1100);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1101)).ToString(tetjmi.ahrtgb(15407));
                if (string.Concat(digits, tetjmi.ahrtgb(15560)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjeb.spojxx(seed, key, context);
        }
    }
}
