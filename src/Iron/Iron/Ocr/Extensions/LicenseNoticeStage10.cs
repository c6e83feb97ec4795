using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage ten. Its remainder divisor index is shared with stage seven.
/// </summary>
internal static class LicenseNoticeStage10
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Bounds the incoming seed.
        seed = seed % (ulong)wfltgw.tjvwbe(377);
        if (seed < (ulong)wfltgw.tjvwbe(378))
        {
            if (seed % (ulong)wfltgw.tjvwbe(365) < (ulong)wfltgw.tjvwbe(7))
            {
                // The XOR applies only below the threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(379);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(380)).ToString(wfltgv.tjvwbb(54119)).GetHashCode();
            // A quiet return when the text is short.
            if ((hash + wfltgv.tjvwbb(54117)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage11.Run(seed, token, license);
    }
}
