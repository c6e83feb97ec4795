/*
 * The seed is reduced, possibly XORed and turned into a formatted string, and the chain continues
 * at tetjec.htrttn when that string is long enough.
 */
using System.Linq;

namespace Iron.Ocr.Extensions {
    internal static class tetjeb {
        internal static bool spojxx(ulong seed, string key, tetiug context) {
            seed %= (ulong)(long)tetjmj.ahrtge(1102);
            if (seed < (decimal)(long)tetjmj.ahrtge(143)) {
                if (seed % (ulong)(long)tetjmj.ahrtge(172) < (ulong)(long)tetjmj.ahrtge(130)) {
                    // The XOR runs only when the sub-remainder falls under its threshold, so the
                    // forwarded seed depends on both tests.
                    seed ^= (ulong)(long)tetjmj.ahrtge(1103);
                }
                string digits = (seed % (ulong)(long)tetjmj.ahrtge(1104)).ToString(tetjmi.ahrtgb(15599));
                if (string.Concat(digits, tetjmi.ahrtgb(15159)).ToArray().Count() < (int)(long)tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return tetjec.htrttn(seed, key, context);
        }
    }
}
