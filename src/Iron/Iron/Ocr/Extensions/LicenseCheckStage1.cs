using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// First link of a twelve-stage chain. Each stage reduces the seed, may stop early with a formatted
/// message, and otherwise passes the reduced seed on, so every stage depends on the stages before
/// it.
/// </summary>
internal static class LicenseCheckStage1
{
    /// <summary>
    /// Returns false when this stage stops early. Otherwise returns whatever later stages return,
    /// and message comes from whichever stage ends the chain.
    /// </summary>
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // The reduction comes first, so every later comparison in this stage sees a seed below
        // this modulus.
        seed = seed % (ulong)wfltgw.tjvwbe(277);
        if (seed < (ulong)wfltgw.tjvwbe(278))
        {
            if (seed % (ulong)wfltgw.tjvwbe(279) < (ulong)wfltgw.tjvwbe(17))
            {
                // XOR can raise the seed above the earlier bound. The next stage reduces it again
                // with its own modulus.
                seed = seed ^ (ulong)wfltgw.tjvwbe(280);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(281)).ToString(wfltgv.tjvwbb(56486)).GetHashCode();
            // The count is the number of characters in the concatenated string. This number
            // decides between stopping here and handing over.
            if ((hash + wfltgv.tjvwbb(56484)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56465), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage2.Check(seed, token, license, out message);
    }
}
