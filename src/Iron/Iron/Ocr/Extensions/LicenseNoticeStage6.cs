using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage six.
/// </summary>
internal static class LicenseNoticeStage6
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // The modulus for this stage bounds the seed.
        seed = seed % (ulong)wfltgw.tjvwbe(358);
        if (seed < (ulong)wfltgw.tjvwbe(359))
        {
            if (seed % (ulong)wfltgw.tjvwbe(360) < (ulong)wfltgw.tjvwbe(4))
            {
                // The XOR is taken only for very small remainders.
                seed = seed ^ (ulong)wfltgw.tjvwbe(361);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(362)).ToString(wfltgv.tjvwbb(53932)).GetHashCode();
            // Short text ends the chain here.
            if ((hash + wfltgv.tjvwbb(53906)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage7.Run(seed, token, license);
    }
}
