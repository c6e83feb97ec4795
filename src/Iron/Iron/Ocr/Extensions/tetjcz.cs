/*
 * Repeats the step with different lookup indexes and forwards the seed to tetjda.grpqxp, passing
 * the key and product through untouched.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjcz
    {
        internal static void vcldim(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1008);
            // Seeds at or above this threshold skip the XOR and the hash test and go straight to
            // the forward call.
            if (seed < (ulong)tetjmj.ahrtge(483))
            {
                if (seed % (ulong)tetjmj.ahrtge(1009) < (ulong)tetjmj.ahrtge(4))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1010);
                var hash = (seed % (ulong)tetjmj.ahrtge(329)).ToString(tetjmi.ahrtgb(16270)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16264)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjda.grpqxp(seed, licenseKey, product);
        }
    }
}
