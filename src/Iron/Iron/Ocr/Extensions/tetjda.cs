/*
 * Another reduce-and-forward step whose only effect is to call tetjdb.dgpbxh or to stop early.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjda
    {
        internal static void grpqxp(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1011);
            // Because seed was just reduced modulo the value looked up above, this comparison only
            // ever sees values below that modulus.
            if (seed < (ulong)tetjmj.ahrtge(1012))
            {
                if (seed % (ulong)tetjmj.ahrtge(1013) < (ulong)tetjmj.ahrtge(4))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1014);
                var hash = (seed % (ulong)tetjmj.ahrtge(903)).ToString(tetjmi.ahrtgb(16274)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16284)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdb.dgpbxh(seed, licenseKey, product);
        }
    }
}
