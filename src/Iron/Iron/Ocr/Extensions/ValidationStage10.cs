using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage10
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1084);
        if ((decimal)seed < oxyjch.gvdrlk(66))
        {
            if (seed % (ulong)oxyjch.gvdrlk(1085) < (ulong)oxyjch.gvdrlk(113))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1086);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1087)).ToString(oxyjcg.gvdrlh(36054));
            // The early return happens only when the formatted remainder joined to a table string
            // is shorter than gvdrlk(7) characters.
            if (string.Concat(digits, oxyjcg.gvdrlh(36645)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage11.Validate(seed, value, context);
    }
}
