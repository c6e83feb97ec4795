/*
 * Follows the same pattern and hands the seed to tetjdh.jrorpy, which continues toward the final
 * step in tetjdk.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdg
    {
        internal static void dovaun(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1036);
            if (seed < (ulong)tetjmj.ahrtge(1037))
            {
                if (seed % (ulong)tetjmj.ahrtge(1038) < (ulong)tetjmj.ahrtge(4))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1039);
                // The format call and GetHashCode both run on the reduced value, even when the XOR
                // branch was skipped.
                var hash = (seed % (ulong)tetjmj.ahrtge(1040)).ToString(tetjmi.ahrtgb(15977)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(15991)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdh.jrorpy(seed, licenseKey, product);
        }
    }
}
