using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage eleven.
/// </summary>
internal static class LicenseNoticeStage11
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduces the seed before the tests.
        seed = seed % (ulong)wfltgw.tjvwbe(381);
        if (seed < (ulong)wfltgw.tjvwbe(382))
        {
            if (seed % (ulong)wfltgw.tjvwbe(383) < (ulong)wfltgw.tjvwbe(6))
            {
                // The remix happens only for remainders under the sixth-index constant.
                seed = seed ^ (ulong)wfltgw.tjvwbe(384);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(385)).ToString(wfltgv.tjvwbb(54099)).GetHashCode();
            // Stops quietly, or continues to stage twelve.
            if ((hash + wfltgv.tjvwbb(54097)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage12.Run(seed, token, license);
    }
}
