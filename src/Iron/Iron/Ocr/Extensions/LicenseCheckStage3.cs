using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage three keeps the early-stop contract: it returns false with a message, or it delegates.
/// </summary>
internal static class LicenseCheckStage3
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Moduli differ per stage, so reordering stages changes which seeds stop where.
        seed = seed % (ulong)wfltgw.tjvwbe(287);
        if (seed < (ulong)wfltgw.tjvwbe(288))
        {
            if (seed % (ulong)wfltgw.tjvwbe(289) < (ulong)wfltgw.tjvwbe(9))
            {
                // XOR is applied only when the remainder is small enough. Otherwise the seed
                // passes unchanged.
                seed = seed ^ (ulong)wfltgw.tjvwbe(290);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(291)).ToString(wfltgv.tjvwbb(56682)).GetHashCode();
            // This threshold index matches every other stage, so only the hashed text varies
            // between stages.
            if ((hash + wfltgv.tjvwbb(56684)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56661), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage4.Check(seed, token, license, out message);
    }
}
