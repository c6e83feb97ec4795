/*
 * Final reduce-and-test step of the void chain; a seed that gets past it reaches tetjdk.vnabcn.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdj
    {
        internal static void qttjee(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1048);
            if (seed < (ulong)tetjmj.ahrtge(1049))
            {
                if (seed % (ulong)tetjmj.ahrtge(733) < (ulong)tetjmj.ahrtge(36))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1050);
                var hash = (seed % (ulong)tetjmj.ahrtge(1051)).ToString(tetjmi.ahrtgb(15892)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(15894)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            // The seed passed here is the reduced and possibly XORed value, not the one first
            // given to tetjcv.
            tetjdk.vnabcn(seed, licenseKey, product);
        }
    }
}
