using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage nine, which hands on to stage ten.
/// </summary>
internal static class LicenseCheckStage9
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Every stage reduces its own incoming seed, so the bounds apply locally.
        seed = seed % (ulong)wfltgw.tjvwbe(315);
        if (seed < (ulong)wfltgw.tjvwbe(316))
        {
            if (seed % (ulong)wfltgw.tjvwbe(317) < (ulong)wfltgw.tjvwbe(17))
            {
                // A conditional XOR that changes the seed passed downstream.
                seed = seed ^ (ulong)wfltgw.tjvwbe(318);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(319)).ToString(wfltgv.tjvwbb(56735)).GetHashCode();
            // A false return here skips the remaining stages and the final stage.
            if ((hash + wfltgv.tjvwbb(56733)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56714), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage10.Check(seed, token, license, out message);
    }
}
