/*
 * Same reduce, test and forward step; the seed sent to tetjdv.qvnrln is the possibly XORed one.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdu
    {
        internal static bool goyuny(ulong seed, string licenseKey, tetiug product)
        {
            // Reducing first keeps every later comparison in this method below this step's
            // modulus.
            seed = seed % (ulong)tetjmj.ahrtge(1078);
            if ((decimal)seed < tetjmj.ahrtge(158))
            {
                if (seed % (ulong)tetjmj.ahrtge(53) < (ulong)tetjmj.ahrtge(27))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1079);
                var text = (seed % (ulong)tetjmj.ahrtge(1080)).ToString(tetjmi.ahrtgb(15790));

                if ((text + tetjmi.ahrtgb(15784)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdv.qvnrln(seed, licenseKey, product);
        }
    }
}
