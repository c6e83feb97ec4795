/*
 * Eighth-to-ninth hand-off point: this stage narrows the seed with its own constants and, unless
 * it exits early, calls ValidationStage10.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class ValidationStage9
{
    internal static bool Validate(ulong seed, string value, oxyilj context)
    {
        seed %= (ulong)oxyjch.gvdrlk(1079);
        if ((decimal)seed < oxyjch.gvdrlk(111))
        {
            // Both the modulus and the threshold of this test come from the table, so whether the
            // seed is XORed depends only on the reduced seed.
            if (seed % (ulong)oxyjch.gvdrlk(1080) < (ulong)oxyjch.gvdrlk(1081))
            {
                seed ^= (ulong)oxyjch.gvdrlk(1082);
            }

            var digits = (seed % (ulong)oxyjch.gvdrlk(1083)).ToString(oxyjcg.gvdrlh(36090));
            if (string.Concat(digits, oxyjcg.gvdrlh(36044)).ToArray().Count() < oxyjch.gvdrlk(7))
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }

        return ValidationStage10.Validate(seed, value, context);
    }
}
