/*
 * Same reduce, test and forward step with its own looked-up constants, passing the seed to
 * tetjcy.mycebm.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjcx
    {
        internal static void ylmqog(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(998);
            if (seed < (ulong)tetjmj.ahrtge(999))
            {
                if (seed % (ulong)tetjmj.ahrtge(1000) < (ulong)tetjmj.ahrtge(33))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1001);
                // The remainder is formatted with a looked-up format string, and only that
                // string's hash code, not the seed, feeds the early-return test.
                var hash = (seed % (ulong)tetjmj.ahrtge(1002)).ToString(tetjmi.ahrtgb(16360)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16362)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjcy.mycebm(seed, licenseKey, product);
        }
    }
}
