/*
 * Eighth validation stage; it reduces the seed, may XOR it and return early, and otherwise
 * forwards everything to ValidationStage9.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage8
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1075);
        if ((decimal)seed < oxyjch.gvdrlk(1076))
        {
            if (seed % (ulong)oxyjch.gvdrlk(533) < (ulong)oxyjch.gvdrlk(602))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1077);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1078)).ToString(oxyjcg.gvdrlh(35922));
            if (string.Concat(digits, oxyjcg.gvdrlh(36014)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        // Value and context pass through every stage unchanged; only the seed is changed along the
        // way.
        return ValidationStage9.Validate(seed, value, context);
    }
}
