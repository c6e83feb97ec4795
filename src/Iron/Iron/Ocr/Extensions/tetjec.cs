/*
 * Same stage shape with separate tetjmj indices, handing off to tetjed.rbkxnt; key and context are
 * not read, only forwarded.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjec {
        internal static bool htrttn(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1105);
            if (seed < (decimal)(long)tetjmj.ahrtge(122)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(205) < (ulong)(long)tetjmj.ahrtge(1106)) {
                    seed ^= (ulong)(long)tetjmj.ahrtge(1107);
                }
                // The format string comes from tetjmi.ahrtgb, so the digit count, and with it the
                // early exit, depends on that format.
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1108)).ToString(tetjmi.ahrtgb(15309));
                if (string.Concat(digits, tetjmi.ahrtgb(15323)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjed.rbkxnt(seed, key, context);
        }
    }
}
