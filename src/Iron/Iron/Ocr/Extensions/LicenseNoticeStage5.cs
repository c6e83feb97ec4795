using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage five, sharing the same structure.
/// </summary>
internal static class LicenseNoticeStage5
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before any test.
        seed = seed % (ulong)wfltgw.tjvwbe(353);
        if (seed < (ulong)wfltgw.tjvwbe(354))
        {
            if (seed % (ulong)wfltgw.tjvwbe(355) < (ulong)wfltgw.tjvwbe(36))
            {
                // A conditional remix that alters the seed downstream.
                seed = seed ^ (ulong)wfltgw.tjvwbe(356);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(357)).ToString(wfltgv.tjvwbb(53921)).GetHashCode();
            // An early quiet return skips the remaining stages.
            if ((hash + wfltgv.tjvwbb(53927)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage6.Run(seed, token, license);
    }
}
