/*
 * Sixth validation stage; it follows the same sequence of modulus, range test, optional XOR and
 * digit-length test, then calls ValidationStage7.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage6
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1068);
        if ((decimal)seed < oxyjch.gvdrlk(572))
        {
            if (seed % (ulong)oxyjch.gvdrlk(1069) < (ulong)oxyjch.gvdrlk(561))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1070);
            }

            // The remainder is formatted with a table format string; only the resulting character
            // count matters for the test below.
            var digits = (seed % (ulong)oxyjch.gvdrlk(1071)).ToString(oxyjcg.gvdrlh(35875));
            if (string.Concat(digits, oxyjcg.gvdrlh(35843)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage7.Validate(seed, value, context);
    }
}
