using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage eight, sharing the pattern of the stages before it.
/// </summary>
internal static class LicenseCheckStage8
{
    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Keep reductions in this order, because later checks assume the reduced seed.
        seed = seed % (ulong)wfltgw.tjvwbe(311);
        if (seed < (ulong)wfltgw.tjvwbe(312))
        {
            // This stage uses a shared small constant as its remainder divisor.
            if (seed % (ulong)wfltgw.tjvwbe(19) < (ulong)wfltgw.tjvwbe(7))
            {
                seed = seed ^ (ulong)wfltgw.tjvwbe(313);
            }
            var hash = (seed % (ulong)wfltgw.tjvwbe(314)).ToString(wfltgv.tjvwbb(56761)).GetHashCode();
            // Shorter text stops the chain here with the formatted message.
            if ((hash + wfltgv.tjvwbb(56767)).ToArray().Count() < wfltgw.tjvwbe(6))
            {
                message = String.Format(wfltgv.tjvwbb(56740), seed);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                return wfltgw.tjvwbe(0) != 0;
            }
        }
        return Extensions.LicenseCheckStage9.Check(seed, token, license, out message);
    }
}
