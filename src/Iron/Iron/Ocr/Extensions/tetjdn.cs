/*
 * Same bool step: reduce, test, maybe XOR, then return the fixed early value or whatever
 * tetjdo.swixec returns.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdn
    {
        internal static bool qplwof(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1056);
            if ((decimal)seed < tetjmj.ahrtge(96))
            {
                if (seed % (ulong)tetjmj.ahrtge(113) < (ulong)tetjmj.ahrtge(272))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1057);
                var text = (seed % (ulong)tetjmj.ahrtge(1058)).ToString(tetjmi.ahrtgb(15935));

                // Unlike the void chain, this measures the formatted remainder itself, with no
                // GetHashCode in between.
                if ((text + tetjmi.ahrtgb(15929)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdo.swixec(seed, licenseKey, product);
        }
    }
}
