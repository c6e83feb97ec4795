using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage three, with the same reduce, remix and length-test pattern.
/// </summary>
internal static class LicenseNoticeStage3
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Reduction comes first and bounds the comparisons that follow.
        seed = seed % (ulong)wfltgw.tjvwbe(344);
        if (seed < (ulong)wfltgw.tjvwbe(345))
        {
            if (seed % (ulong)wfltgw.tjvwbe(83) < (ulong)wfltgw.tjvwbe(15))
            {
                // The seed is changed only under the remainder threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(346);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(347)).ToString(wfltgv.tjvwbb(53963)).GetHashCode();
            // A quiet stop when the text is short.
            if ((hash + wfltgv.tjvwbb(53961)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage4.Run(seed, token, license);
    }
}
