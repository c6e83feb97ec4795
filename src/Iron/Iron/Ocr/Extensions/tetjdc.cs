/*
 * Same step shape; the seed leaves through tetjdd.lbfifm, and the key and product are forwarded
 * unchanged.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdc
    {
        internal static void imwxeo(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1020);
            if (seed < (ulong)tetjmj.ahrtge(1021))
            {
                // The inner test takes seed modulo a second looked-up value, separate from the
                // outer modulus, to decide whether to XOR.
                if (seed % (ulong)tetjmj.ahrtge(1022) < (ulong)tetjmj.ahrtge(36))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1023);
                var hash = (seed % (ulong)tetjmj.ahrtge(662)).ToString(tetjmi.ahrtgb(16304)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16318)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdd.lbfifm(seed, licenseKey, product);
        }
    }
}
