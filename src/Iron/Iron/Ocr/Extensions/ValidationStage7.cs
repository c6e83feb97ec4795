/*
 * Seventh validation stage, applying its own table constants to the seed before deciding to stop
 * early or continue with ValidationStage8.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage7
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        // Each stage reduces again with its own modulus, so the seed passed on keeps shrinking or
        // changing stage by stage.
        seed %= (ulong)oxyjch.gvdrlk(1072);
        if ((decimal)seed < oxyjch.gvdrlk(934))
        {
            if (seed % (ulong)oxyjch.gvdrlk(553) < (ulong)oxyjch.gvdrlk(1049))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1073);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1074)).ToString(oxyjcg.gvdrlh(35949));
            if (string.Concat(digits, oxyjcg.gvdrlh(35951)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage8.Validate(seed, value, context);
    }
}
