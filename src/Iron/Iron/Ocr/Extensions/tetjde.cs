/*
 * Repeats the reduce-test-forward step with its own constants and forwards to tetjdf.latfxd.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjde
    {
        internal static void jqbebb(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1028);
            if (seed < (ulong)tetjmj.ahrtge(1029))
            {
                if (seed % (ulong)tetjmj.ahrtge(152) < (ulong)tetjmj.ahrtge(33))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1030);
                var hash = (seed % (ulong)tetjmj.ahrtge(1031)).ToString(tetjmi.ahrtgb(15959)).GetHashCode();

                // Only the character count of the concatenated string matters for the return
                // decision.
                if ((hash.ToString() + tetjmi.ahrtgb(15953)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdf.latfxd(seed, licenseKey, product);
        }
    }
}
