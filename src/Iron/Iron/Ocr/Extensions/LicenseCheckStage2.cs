using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage two. It follows the same shape as stage one, with different constants and a different
/// message key.
/// </summary>
internal static class LicenseCheckStage2
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // The seed arriving here has already been reduced and possibly XORed by stage one, so the
        // same input always takes the same path.
        seed = seed % (ulong)wfltgw.tjvwbe(282);
        if (seed < (ulong)wfltgw.tjvwbe(283))
        {
            if (seed % (ulong)wfltgw.tjvwbe(284) < (ulong)wfltgw.tjvwbe(7))
            {
                // The seed is changed only on this branch, and only for values whose remainder
                // falls below the second constant.
                seed = seed ^ (ulong)wfltgw.tjvwbe(285);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(286)).ToString(wfltgv.tjvwbb(56452)).GetHashCode();
            // Stops with a message only when the concatenated text is shorter than the threshold.
            // Longer text falls through to stage three.
            if ((hash + wfltgv.tjvwbb(56462)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56695), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage3.Check(seed, token, license, out message);
    }
}
