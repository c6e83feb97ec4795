using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// The last notice stage, which hands over to the next notice step.
/// </summary>
internal static class LicenseNoticeStage13
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before the final tests.
        seed = seed % (ulong)wfltgw.tjvwbe(391);
        if (seed < (ulong)wfltgw.tjvwbe(392))
        {
            if (seed % (ulong)wfltgw.tjvwbe(393) < (ulong)wfltgw.tjvwbe(36))
            {
                // A conditional remix before the handover.
                seed = seed ^ (ulong)wfltgw.tjvwbe(394);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(395)).ToString(wfltgv.tjvwbb(54088)).GetHashCode();
            // An early return here means the next notice step never runs.
            if ((hash + wfltgv.tjvwbb(54094)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.wflssb.nunwcc(seed, token, license);
    }
}
