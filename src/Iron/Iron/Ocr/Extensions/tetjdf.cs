/*
 * Another chain link: the seed is narrowed by this step's modulus and sent on to tetjdg.dovaun
 * when there is no early return.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdf
    {
        internal static void latfxd(ulong seed, string licenseKey, tetiug product)
        {
            // Each link reduces first, so whatever value the previous step's XOR produced is
            // brought back into this step's range.
            seed = seed % (ulong)tetjmj.ahrtge(1032);
            if (seed < (ulong)tetjmj.ahrtge(1033))
            {
                if (seed % (ulong)tetjmj.ahrtge(1034) < (ulong)tetjmj.ahrtge(33))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1035);
                var hash = (seed % (ulong)tetjmj.ahrtge(771)).ToString(tetjmi.ahrtgb(15972)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(15970)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdg.dovaun(seed, licenseKey, product);
        }
    }
}
