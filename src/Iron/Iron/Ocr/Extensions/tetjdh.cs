/*
 * Same step, passing to tetjdi.hsnoqi; an exception from any lookup or format call here propagates
 * to whoever called the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdh
    {
        internal static void jrorpy(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1041);
            if (seed < (ulong)tetjmj.ahrtge(1042))
            {
                if (seed % (ulong)tetjmj.ahrtge(107) < (ulong)tetjmj.ahrtge(14))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1043);
                var hash = (seed % (ulong)tetjmj.ahrtge(443)).ToString(tetjmi.ahrtgb(15994)).GetHashCode();

                // Returning here skips the remaining links and the final call made from tetjdk.
                if ((hash.ToString() + tetjmi.ahrtgb(15876)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdi.hsnoqi(seed, licenseKey, product);
        }
    }
}
