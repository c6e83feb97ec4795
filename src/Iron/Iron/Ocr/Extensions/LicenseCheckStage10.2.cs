using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage ten, whose hash reduction uses a shared small constant index.
/// </summary>
internal static class LicenseCheckStage10
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Reduces the seed before it is compared to the bound below.
        seed = seed % (ulong)wfltgw.tjvwbe(320);
        if (seed < (ulong)wfltgw.tjvwbe(321))
        {
            if (seed % (ulong)wfltgw.tjvwbe(322) < (ulong)wfltgw.tjvwbe(15))
            {
                // The remix happens only when the remainder is under the fifteenth-index constant.
                seed = seed ^ (ulong)wfltgw.tjvwbe(323);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(14)).ToString(wfltgv.tjvwbb(53885)).GetHashCode();
            // The same length test as every other stage.
            if ((hash + wfltgv.tjvwbb(53859)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(53864), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage11.Check(seed, token, license, out message);
    }
}
