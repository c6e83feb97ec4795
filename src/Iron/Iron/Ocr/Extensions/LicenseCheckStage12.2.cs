using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage twelve, the last numbered stage. If it does not stop, it delegates to the final stage.
/// </summary>
internal static class LicenseCheckStage12
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Reduces the seed before the final stage adds to it.
        seed = seed % (ulong)wfltgw.tjvwbe(329);
        if (seed < (ulong)wfltgw.tjvwbe(330))
        {
            if (seed % (ulong)wfltgw.tjvwbe(331) < (ulong)wfltgw.tjvwbe(107))
            {
                // A conditional remix before the handover.
                seed = seed ^ (ulong)wfltgw.tjvwbe(332);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(333)).ToString(wfltgv.tjvwbb(53798)).GetHashCode();
            // An early stop here means the final stage is never reached.
            if ((hash + wfltgv.tjvwbb(53796)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(53777), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckFinalStage.Check(seed, token, license, out message);
    }
}
