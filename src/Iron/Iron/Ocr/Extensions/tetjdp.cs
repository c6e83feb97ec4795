/*
 * Bool chain link with its own constants, returning the early value or the result of
 * tetjdq.gvjonz.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdp
    {
        internal static bool bnjxhd(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(1062);
            if ((decimal)seed < tetjmj.ahrtge(32))
            {
                // The XOR can push seed past this method's modulus, but tetjdq reduces it again
                // before testing.
                if (seed % (ulong)tetjmj.ahrtge(1063) < (ulong)tetjmj.ahrtge(44))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1064);
                var text = (seed % (ulong)tetjmj.ahrtge(1065)).ToString(tetjmi.ahrtgb(16097));

                if ((text + tetjmi.ahrtgb(16099)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdq.gvjonz(seed, licenseKey, product);
        }
    }
}
