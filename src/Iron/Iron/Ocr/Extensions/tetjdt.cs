/*
 * Bool step that reduces and tests the seed before returning tetjdu.goyuny's result or the early
 * value.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdt
    {
        internal static bool fbyxpb(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1075);
            if ((decimal)seed < tetjmj.ahrtge(78))
            {
                // The inner test takes seed modulo a second divisor, separate from the outer
                // modulus, to decide on the XOR.
                if (seed % (ulong)tetjmj.ahrtge(41) < (ulong)tetjmj.ahrtge(541))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1076);
                var text = (seed % (ulong)tetjmj.ahrtge(1077)).ToString(tetjmi.ahrtgb(15854));

                if ((text + tetjmi.ahrtgb(15850)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdu.goyuny(seed, licenseKey, product);
        }
    }
}
