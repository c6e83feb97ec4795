/*
 * Second validation stage: reduces the incoming seed again, may XOR it and return early, and
 * otherwise forwards to ValidationStage3.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage2
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1052);
        if ((decimal)seed < oxyjch.gvdrlk(606))
        {
            if (seed % (ulong)oxyjch.gvdrlk(12) < (ulong)oxyjch.gvdrlk(26))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1053);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1054)).ToString(oxyjcg.gvdrlh(36222));
            // ToArray().Count() counts the characters of the joined string, so the test depends on
            // its length and not on which digits it holds.
            if (string.Concat(digits, oxyjcg.gvdrlh(36209)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage3.Validate(seed, value, context);
    }
}
