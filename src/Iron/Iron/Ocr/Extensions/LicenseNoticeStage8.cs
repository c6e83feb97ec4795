using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage eight, whose hash reduction uses a shared constant index.
/// </summary>
internal static class LicenseNoticeStage8
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // This stage's modulus applies first.
        seed = seed % (ulong)wfltgw.tjvwbe(368);
        if (seed < (ulong)wfltgw.tjvwbe(369))
        {
            if (seed % (ulong)wfltgw.tjvwbe(370) < (ulong)wfltgw.tjvwbe(14))
            {
                // The XOR is taken only for small remainders.
                seed = seed ^ (ulong)wfltgw.tjvwbe(371);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(81)).ToString(wfltgv.tjvwbb(53898)).GetHashCode();
            // A quiet stop, or a handover to stage nine.
            if ((hash + wfltgv.tjvwbb(53896)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage9.Run(seed, token, license);
    }
}
