using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage seven.
/// </summary>
internal static class LicenseNoticeStage7
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before the bound check.
        seed = seed % (ulong)wfltgw.tjvwbe(363);
        if (seed < (ulong)wfltgw.tjvwbe(364))
        {
            if (seed % (ulong)wfltgw.tjvwbe(365) < (ulong)wfltgw.tjvwbe(9))
            {
                // A remix applied below the remainder threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(366);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(367)).ToString(wfltgv.tjvwbb(53919)).GetHashCode();
            // Returns quietly when the combined text is short.
            if ((hash + wfltgv.tjvwbb(53917)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage8.Run(seed, token, license);
    }
}
