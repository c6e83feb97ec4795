/*
 * Performs the usual reduce-and-test step, then returns the result of tetjdy.oyvpwx, whose answer
 * flows back through each earlier link to tetjdl.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdx
    {
        internal static bool vchplv(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1088);
            if ((decimal)seed < tetjmj.ahrtge(15))
            {
                if (seed % (ulong)tetjmj.ahrtge(1089) < (ulong)tetjmj.ahrtge(156))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1090);
                var text = (seed % (ulong)tetjmj.ahrtge(1091)).ToString(tetjmi.ahrtgb(15459));

                if ((text + tetjmi.ahrtgb(15469)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            // When the chain was entered from tetjdl, any exception thrown from this call still
            // reaches tetjdl's catch, which wraps it again.
            return tetjdy.oyvpwx(seed, licenseKey, product);
        }
    }
}
