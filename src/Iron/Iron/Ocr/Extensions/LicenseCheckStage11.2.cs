using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage eleven, the second-to-last numbered stage.
/// </summary>
internal static class LicenseCheckStage11
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // The seed is bounded by this stage's modulus before any test.
        seed = seed % (ulong)wfltgw.tjvwbe(324);
        if (seed < (ulong)wfltgw.tjvwbe(325))
        {
            if (seed % (ulong)wfltgw.tjvwbe(326) < (ulong)wfltgw.tjvwbe(62))
            {
                // The XOR branch, taken only for small remainders.
                seed = seed ^ (ulong)wfltgw.tjvwbe(327);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(328)).ToString(wfltgv.tjvwbb(53827)).GetHashCode();
            // Stops with a message when the combined text falls below the threshold.
            if ((hash + wfltgv.tjvwbb(53829)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(53811), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage12.Check(seed, token, license, out message);
    }
}
