/*
 * Reduces the seed by a looked-up modulus, may XOR it, hashes a formatted remainder, and then
 * either returns early or hands seed, key and product on to tetjcw.hlckls.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjcv
    {
        internal static void wmvwdj(ulong seed, string licenseKey, tetiug product)
        {
            // If the lookup yields a zero divisor, this % throws DivideByZeroException, which
            // nothing in this method catches.
            seed = seed % (ulong)tetjmj.ahrtge(990);
            if (seed < (ulong)tetjmj.ahrtge(991))
            {
                if (seed % (ulong)tetjmj.ahrtge(992) < (ulong)tetjmj.ahrtge(8))
                    seed = seed ^ (ulong)tetjmj.ahrtge(993);
                var hash = (seed % (ulong)tetjmj.ahrtge(345)).ToString(tetjmi.ahrtgb(16342)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16348)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjcw.hlckls(seed, licenseKey, product);
        }
    }
}
