/*
 * Second step of the same chain. The seed from tetjcv is reduced again by this step's own modulus,
 * tested and possibly XORed, then forwarded to tetjcx.ylmqog unless the length check returns
 * first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjcw
    {
        internal static void hlckls(ulong seed, string licenseKey, tetiug product)
        {
            seed = seed % (ulong)tetjmj.ahrtge(994);
            if (seed < (ulong)tetjmj.ahrtge(995))
            {
                // The XOR may lift seed above this method's modulus, but the next method brings it
                // back into range with its own % first.
                if (seed % (ulong)tetjmj.ahrtge(996) < (ulong)tetjmj.ahrtge(4))
                    seed = seed ^ (ulong)tetjmj.ahrtge(997);
                var hash = (seed % (ulong)tetjmj.ahrtge(953)).ToString(tetjmi.ahrtgb(16347)).GetHashCode();

                if ((hash.ToString() + tetjmi.ahrtgb(16357)).ToArray().Count() < tetjmj.ahrtge(6))
                    return;
            }

            tetjcx.ylmqog(seed, licenseKey, product);
        }
    }
}
