/*
 * Tenth validation stage, and the last before ValidationStage12, which applies the final check;
 * the seed is reduced and maybe XORed before being passed on.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage11
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1088);
        // The XOR and length test below only run for seeds under this bound; larger seeds go
        // straight to ValidationStage12 after reduction.
        if ((decimal)seed < oxyjch.gvdrlk(40))
        {
            if (seed % (ulong)oxyjch.gvdrlk(805) < (ulong)oxyjch.gvdrlk(1089))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1090);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1091)).ToString(oxyjcg.gvdrlh(36663));
            if (string.Concat(digits, oxyjcg.gvdrlh(36612)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage12.Validate(seed, value, context);
    }
}
