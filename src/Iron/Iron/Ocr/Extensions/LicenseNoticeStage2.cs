using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Notice stage two has no out parameter, so an early stop simply returns.
/// </summary>
internal static class LicenseNoticeStage2
{
    internal static void Run(ulong seed, string token, wflson license)
    {
        // This stage's own modulus bounds the seed.
        seed = seed % (ulong)wfltgw.tjvwbe(339);
        if (seed < (ulong)wfltgw.tjvwbe(340))
        {
            if (seed % (ulong)wfltgw.tjvwbe(341) < (ulong)wfltgw.tjvwbe(36))
            {
                // A conditional remix for small remainders.
                seed = seed ^ (ulong)wfltgw.tjvwbe(342);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(343)).ToString(wfltgv.tjvwbb(53976)).GetHashCode();
            // Stops quietly here, so later stages do not run.
            if ((hash + wfltgv.tjvwbb(53982)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                return;
            }
        }
        Extensions.LicenseNoticeStage3.Run(seed, token, license);
    }
}
