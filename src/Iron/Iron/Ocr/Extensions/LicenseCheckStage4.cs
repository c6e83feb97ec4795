using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage four. The out message must be assigned on every path, either here or by the stage it
/// calls.
/// </summary>
internal static class LicenseCheckStage4
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Reducing first keeps the comparison bounds meaningful even for a very large incoming
        // seed.
        seed = seed % (ulong)wfltgw.tjvwbe(292);
        if (seed < (ulong)wfltgw.tjvwbe(293))
        {
            if (seed % (ulong)wfltgw.tjvwbe(294) < (ulong)wfltgw.tjvwbe(17))
            {
                // Flipping bits here alters the seed that every later stage receives.
                seed = seed ^ (ulong)wfltgw.tjvwbe(295);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(296)).ToString(wfltgv.tjvwbb(56648)).GetHashCode();
            // String concatenation of an int and text. Its length, not its content, is what gets
            // compared.
            if ((hash + wfltgv.tjvwbb(56626)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56639), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage5.Check(seed, token, license, out message);
    }
}
