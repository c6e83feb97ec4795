/*
 * Link in the bool chain: returns the looked-up early value when the length test fails, otherwise
 * the result of tetjdw.wmfxtu.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdv
    {
        internal static bool qvnrln(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1081);
            if ((decimal)seed < tetjmj.ahrtge(117))
            {
                if (seed % (ulong)tetjmj.ahrtge(206) < (ulong)tetjmj.ahrtge(119))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1082);
                var text = (seed % (ulong)tetjmj.ahrtge(1083)).ToString(tetjmi.ahrtgb(15803));

                // The suffix comes from a lookup, so the test's outcome depends on that string's
                // length as well as on the remainder's text.
                if ((text + tetjmi.ahrtgb(15429)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdw.wmfxtu(seed, licenseKey, product);
        }
    }
}
