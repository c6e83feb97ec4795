/*
 * Reduces and tests the seed with its own constants, then forwards to tetjdj.qttjee, the link that
 * calls on into tetjdk.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdi
    {
        internal static void hsnoqi(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1044);
            if (seed < (ulong)tetjmj.ahrtge(1045))
            {
                // The XOR applies only when seed modulo this second divisor falls below the
                // looked-up bound.
                if (seed % (ulong)tetjmj.ahrtge(705) < (ulong)tetjmj.ahrtge(36))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1046);
                var hash = (seed % (ulong)tetjmj.ahrtge(1047)).ToString(tetjmi.ahrtgb(15875)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(15885)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdj.qttjee(seed, licenseKey, product);
        }
    }
}
