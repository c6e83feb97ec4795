using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage six. The final hash reduction reuses a small shared constant index instead of a dedicated
/// one.
/// </summary>
internal static class LicenseCheckStage6
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Reduces before any test, so the bound check below holds for any input.
        seed = seed % (ulong)wfltgw.tjvwbe(302);
        if (seed < (ulong)wfltgw.tjvwbe(303))
        {
            if (seed % (ulong)wfltgw.tjvwbe(304) < (ulong)wfltgw.tjvwbe(7))
            {
                // XOR can enlarge the seed, and the next stage's modulus will cut it down again.
                seed = seed ^ (ulong)wfltgw.tjvwbe(305);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(7)).ToString(wfltgv.tjvwbb(56816)).GetHashCode();
            // Early exit here returns false, and stage seven never runs.
            if ((hash + wfltgv.tjvwbb(56826)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56807), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage7.Check(seed, token, license, out message);
    }
}
