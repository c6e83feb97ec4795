using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage twelve.
/// </summary>
internal static class LicenseNoticeStage12
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // Bounds the seed with this stage's modulus.
        seed = seed % (ulong)wfltgw.tjvwbe(386);
        if (seed < (ulong)wfltgw.tjvwbe(387))
        {
            if (seed % (ulong)wfltgw.tjvwbe(388) < (ulong)wfltgw.tjvwbe(6))
            {
                // The XOR is taken only below the threshold.
                seed = seed ^ (ulong)wfltgw.tjvwbe(389);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(390)).ToString(wfltgv.tjvwbb(54110)).GetHashCode();
            // A short combined text ends the chain.
            if ((hash + wfltgv.tjvwbb(54108)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage13.Run(seed, token, license);
    }
}
