/*
 * Reduces the seed, applies the optional XOR and the length test, and otherwise returns
 * tetjdr.golrag's answer unchanged.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdq
    {
        internal static bool gvjonz(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1066);
            if ((decimal)seed < tetjmj.ahrtge(154))
            {
                if (seed % (ulong)tetjmj.ahrtge(19) < (ulong)tetjmj.ahrtge(206))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1067);
                var text = (seed % (ulong)tetjmj.ahrtge(1068)).ToString(tetjmi.ahrtgb(16021));

                // The string is the remainder's text plus a looked-up suffix, and only its length,
                // counted over the char array, is compared.
                if ((text + tetjmi.ahrtgb(16017)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdr.golrag(seed, licenseKey, product);
        }
    }
}
