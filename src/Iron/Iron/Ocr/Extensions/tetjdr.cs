/*
 * Another link: narrows the seed, tests it, and returns either the fixed early boolean or
 * tetjds.lctrfy's result.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdr
    {
        internal static bool golrag(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1069);
            // Seeds at or above the threshold skip straight to the forward call, with no XOR and
            // no string test.
            if ((decimal)seed < tetjmj.ahrtge(138))
            {
                if (seed % (ulong)tetjmj.ahrtge(616) < (ulong)tetjmj.ahrtge(34))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1070);
                var text = (seed % (ulong)tetjmj.ahrtge(1071)).ToString(tetjmi.ahrtgb(16035));

                if ((text + tetjmi.ahrtgb(15686)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjds.lctrfy(seed, licenseKey, product);
        }
    }
}
