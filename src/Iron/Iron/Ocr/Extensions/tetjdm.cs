/*
 * First link of the bool chain: reduces the seed, may XOR it, formats a remainder, and returns
 * either a looked-up boolean or the result of tetjdn.qplwof.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdm
    {
        internal static bool arcesd(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1053);
            // Here seed is cast to decimal for the comparison, unlike the ulong casts used on the
            // other lines.
            if ((decimal)seed < tetjmj.ahrtge(134))
            {
                if (seed % (ulong)tetjmj.ahrtge(158) < (ulong)tetjmj.ahrtge(683))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1054);
                var text = (seed % (ulong)tetjmj.ahrtge(1055)).ToString(tetjmi.ahrtgb(15906));

                // The early result is whether lookup 0 is nonzero, so it does not depend on the
                // key or the product.
                if ((text + tetjmi.ahrtgb(15916)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdn.qplwof(seed, licenseKey, product);
        }
    }
}
