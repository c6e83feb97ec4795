/*
 * Applies its own modulus, threshold, XOR mask and format to the seed, then passes it to
 * tetjdc.imwxeo unless the length check stops the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdb
    {
        internal static void dgpbxh(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1015);
            if (seed < (ulong)tetjmj.ahrtge(1016))
            {
                if (seed % (ulong)tetjmj.ahrtge(1017) < (ulong)tetjmj.ahrtge(6))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1018);
                var hash = (seed % (ulong)tetjmj.ahrtge(1019)).ToString(tetjmi.ahrtgb(16295)).GetHashCode();

                // hash.ToString() of an int always yields at least one character, so the count
                // compared is the hash's text plus the suffix length.
                if ((hash.ToString() + tetjmi.ahrtgb(16301)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjdc.imwxeo(seed, licenseKey, product);
        }
    }
}
