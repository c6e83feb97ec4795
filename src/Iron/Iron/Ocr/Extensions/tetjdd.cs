/*
 * Reduces, tests and may XOR the seed, then calls tetjde.jqbebb; like each link in this void
 * chain, it returns nothing.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdd
    {
        internal static void lbfifm(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1024);
            if (seed < (ulong)tetjmj.ahrtge(1025))
            {
                if (seed % (ulong)tetjmj.ahrtge(435) < (ulong)tetjmj.ahrtge(34))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1026);
                // Formatting the reduced remainder rather than the full seed keeps the hashed
                // number below the looked-up divisor.
                var hash = (seed % (ulong)tetjmj.ahrtge(1027)).ToString(tetjmi.ahrtgb(15941)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(15939)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjde.jqbebb(seed, licenseKey, product);
        }
    }
}
