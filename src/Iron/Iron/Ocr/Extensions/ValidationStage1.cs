/*
 * Runs the first of a chain of validation stages: it reduces the seed, may return early, and
 * otherwise hands seed, value and context to ValidationStage2.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage1
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        // Later steps test this reduced seed, and ValidationStage2 receives it, possibly XORed
        // below, instead of the caller's original value.
        seed %= (ulong)oxyjch.gvdrlk(1048);
        if ((decimal)seed < oxyjch.gvdrlk(85))
        {
            if (seed % (ulong)oxyjch.gvdrlk(15) < (ulong)oxyjch.gvdrlk(1049))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1050);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1051)).ToString(oxyjcg.gvdrlh(36102));
            if (string.Concat(digits, oxyjcg.gvdrlh(36098)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage2.Validate(seed, value, context);
    }
}
