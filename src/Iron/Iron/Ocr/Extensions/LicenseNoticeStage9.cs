using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage nine.
/// </summary>
internal static class LicenseNoticeStage9
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before it is compared.
        seed = seed % (ulong)wfltgw.tjvwbe(372);
        if (seed < (ulong)wfltgw.tjvwbe(373))
        {
            if (seed % (ulong)wfltgw.tjvwbe(374) < (ulong)wfltgw.tjvwbe(9))
            {
                // A conditional remix of the seed.
                seed = seed ^ (ulong)wfltgw.tjvwbe(375);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(376)).ToString(wfltgv.tjvwbb(54133)).GetHashCode();
            // Short text ends the chain without output.
            if ((hash + wfltgv.tjvwbb(54139)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage10.Run(seed, token, license);
    }
}
