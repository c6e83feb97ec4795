using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage seven, continuing the chain toward the final stage.
/// </summary>
internal static class LicenseCheckStage7
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // The modulus for this stage. Changing it shifts which seeds reach later stages.
        seed = seed % (ulong)wfltgw.tjvwbe(306);
        if (seed < (ulong)wfltgw.tjvwbe(307))
        {
            if (seed % (ulong)wfltgw.tjvwbe(308) < (ulong)wfltgw.tjvwbe(17))
            {
                // The remix happens only below the remainder threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(309);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(310)).ToString(wfltgv.tjvwbb(56794)).GetHashCode();
            // Length comparison against the shared threshold decides whether to stop or continue.
            if ((hash + wfltgv.tjvwbb(56792)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56773), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage8.Check(seed, token, license, out message);
    }
}
