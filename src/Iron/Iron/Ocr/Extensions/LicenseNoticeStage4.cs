using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage four, continuing the chain.
/// </summary>
internal static class LicenseNoticeStage4
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Bounds the seed for this stage.
        seed = seed % (ulong)wfltgw.tjvwbe(348);
        if (seed < (ulong)wfltgw.tjvwbe(349))
        {
            if (seed % (ulong)wfltgw.tjvwbe(350) < (ulong)wfltgw.tjvwbe(107))
            {
                // The XOR applies only below the remainder threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(351);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(352)).ToString(wfltgv.tjvwbb(53942)).GetHashCode();
            // The length test decides between stopping and delegating.
            if ((hash + wfltgv.tjvwbb(53940)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage5.Run(seed, token, license);
    }
}
