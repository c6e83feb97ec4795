/*
 * Fourth validation stage; it narrows the seed with its own modulus and table constants, then
 * continues to ValidationStage5 unless its length test ends the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage4
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1059);
        // The decimal cast lets the ulong seed be compared with the table value without an
        // implicit numeric conversion error.
        if ((decimal)seed < oxyjch.gvdrlk(143))
        {
            if (seed % (ulong)oxyjch.gvdrlk(1060) < (ulong)oxyjch.gvdrlk(97))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1061);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1062)).ToString(oxyjcg.gvdrlh(36253));
            if (string.Concat(digits, oxyjcg.gvdrlh(36326)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage5.Validate(seed, value, context);
    }
}
