/*
 * Forwards to tetjdp.bnjxhd after its own reduce-and-test step, returning either the early value
 * or the rest of the chain's answer.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class tetjdo
    {
        internal static bool swixec(ulong seed, string licenseKey, tetiug product)
        {
            // A zero looked-up divisor throws here, and when the chain was entered from tetjdl,
            // that exception becomes a LicensingException.
            seed = seed % (ulong)tetjmj.ahrtge(1059);
            if ((decimal)seed < tetjmj.ahrtge(127))
            {
                if (seed % (ulong)tetjmj.ahrtge(925) < (ulong)tetjmj.ahrtge(864))
                    seed = seed ^ (ulong)tetjmj.ahrtge(1060);
                var text = (seed % (ulong)tetjmj.ahrtge(1061)).ToString(tetjmi.ahrtgb(16084));

                if ((text + tetjmi.ahrtgb(16086)).ToArray().Count() < tetjmj.ahrtge(6))
                    return tetjmj.ahrtge(0) != 0;
            }

            return tetjdp.bnjxhd(seed, licenseKey, product);
        }
    }
}
