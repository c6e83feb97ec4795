/*
 * Second stage of the same chain, with a modulus reduction, an optional XOR and an early exit,
 * then it forwards to tetjea.spfscm with key and context unchanged.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjdz {
        internal static bool jhkpmp(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1096);
            // The comparison is done as decimal, so it cannot overflow, and seeds at or above the
            // bound go straight to the next stage.
            if (seed < (decimal)(long)tetjmj.ahrtge(54)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(15) < (ulong)(long)tetjmj.ahrtge(40)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1097);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1098)).ToString(tetjmi.ahrtgb(15381));
                if (string.Concat(digits, tetjmi.ahrtgb(15383)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjea.spfscm(seed, key, context);
        }
    }
}
