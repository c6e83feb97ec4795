/*
 * Fifth validation stage, reducing and sometimes XORing the seed before handing it with value and
 * context to ValidationStage6.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage5
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1063);
        if ((decimal)seed < oxyjch.gvdrlk(1064))
        {
            if (seed % (ulong)oxyjch.gvdrlk(113) < (ulong)oxyjch.gvdrlk(1065))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1066);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1067)).ToString(oxyjcg.gvdrlh(36292));
            if (string.Concat(digits, oxyjcg.gvdrlh(36304)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                // This return ends the whole chain at this stage, so later stages and the final
                // check are skipped for this seed.
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage6.Validate(seed, value, context);
    }
}
