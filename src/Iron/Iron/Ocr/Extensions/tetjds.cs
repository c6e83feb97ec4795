/*
 * Same step with different lookup indexes; on the forward path it returns whatever tetjdt.fbyxpb
 * returns.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjds
    {
        internal static bool lctrfy(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1072);
            if ((decimal)seed < tetjmj.ahrtge(102))
            {
                if (seed % (ulong)tetjmj.ahrtge(763) < (ulong)tetjmj.ahrtge(160))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1073);
                var text = (seed % (ulong)tetjmj.ahrtge(1074)).ToString(tetjmi.ahrtgb(15708));

                // An early return here ends the chain, so the key is passed no further on this
                // path.
                if ((text + tetjmi.ahrtgb(15706)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdt.fbyxpb(seed, licenseKey, product);
        }
    }
}
