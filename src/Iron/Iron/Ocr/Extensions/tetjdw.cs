/*
 * Reduces and tests the seed with its own constants, then passes it with the key and product to
 * tetjdx.vchplv.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdw
    {
        internal static bool wmfxtu(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1084);
            if ((decimal)seed < tetjmj.ahrtge(52))
            {
                if (seed % (ulong)tetjmj.ahrtge(56) < (ulong)tetjmj.ahrtge(1085))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1086);
                var text = (seed % (ulong)tetjmj.ahrtge(1087)).ToString(tetjmi.ahrtgb(15447));

                // Every early return in these bool links uses the same expression, ahrtge(0) != 0,
                // so the key never affects it.
                if ((text + tetjmi.ahrtgb(15441)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdx.vchplv(seed, licenseKey, product);
        }
    }
}
