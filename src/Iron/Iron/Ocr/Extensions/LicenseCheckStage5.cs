using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage five, with the same structure as the earlier stages.
/// </summary>
internal static class LicenseCheckStage5
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // The seed keeps shrinking or getting remixed as it travels down the chain, so each stage
        // depends on all earlier ones.
        seed = seed % (ulong)wfltgw.tjvwbe(297);
        if (seed < (ulong)wfltgw.tjvwbe(298))
        {
            if (seed % (ulong)wfltgw.tjvwbe(299) < (ulong)wfltgw.tjvwbe(17))
            {
                // Conditional remix. Skipped seeds pass through unaltered.
                seed = seed ^ (ulong)wfltgw.tjvwbe(300);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(301)).ToString(wfltgv.tjvwbb(56594)).GetHashCode();
            // A short combined string ends the chain here with a false result.
            if ((hash + wfltgv.tjvwbb(56592)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56605), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage6.Check(seed, token, license, out message);
    }
}
