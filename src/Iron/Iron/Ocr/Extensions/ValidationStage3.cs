/*
 * Third validation stage, with the same reduce, maybe-XOR and early-exit steps as its neighbours,
 * continuing to ValidationStage4.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage3
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1055);
        if ((decimal)seed < oxyjch.gvdrlk(105))
        {
            // The XOR is chosen by a second modulus of the already reduced seed, so only some
            // seeds below the bound are changed.
            if (seed % (ulong)oxyjch.gvdrlk(56) < (ulong)oxyjch.gvdrlk(1056))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1057);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1058)).ToString(oxyjcg.gvdrlh(36182));
            if (string.Concat(digits, oxyjcg.gvdrlh(36261)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage4.Validate(seed, value, context);
    }
}
