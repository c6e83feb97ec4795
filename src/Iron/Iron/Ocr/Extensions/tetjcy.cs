/*
 * One link in the void chain: reduces the seed, may XOR it, checks the length of a hash string,
 * then calls tetjcz.vcldim with the updated seed.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjcy
    {
        internal static void mycebm(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1003);
            if (seed < (ulong)tetjmj.ahrtge(1004))
            {
                if (seed % (ulong)tetjmj.ahrtge(1005) < (ulong)tetjmj.ahrtge(27))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1006);
                var hash = (seed % (ulong)tetjmj.ahrtge(1007)).ToString(tetjmi.ahrtgb(16381)).GetHashCode();

                // An early return here ends the whole chain, so none of the later links runs on
                // this path.
                if ((hash.ToString() + tetjmi.ahrtgb(16379)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjcz.vcldim(seed, licenseKey, product);
        }
    }
}
