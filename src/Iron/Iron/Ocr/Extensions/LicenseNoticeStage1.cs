using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// First notice stage. It returns quietly or passes the seed to stage two.
/// </summary>
internal static class LicenseNoticeStage1
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before it is compared to the bound below.
        seed = seed % (ulong)wfltgw.tjvwbe(335);
        if (seed < (ulong)wfltgw.tjvwbe(336))
        {
            if (seed % (ulong)wfltgw.tjvwbe(183) < (ulong)wfltgw.tjvwbe(14))
            {
                // The XOR changes the seed that later notice stages receive.
                seed = seed ^ (ulong)wfltgw.tjvwbe(337);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(338)).ToString(wfltgv.tjvwbb(53997)).GetHashCode();
            // A short combined string ends the notice chain silently.
            if ((hash + wfltgv.tjvwbb(53971)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage2.Run(seed, token, license);
    }
}
