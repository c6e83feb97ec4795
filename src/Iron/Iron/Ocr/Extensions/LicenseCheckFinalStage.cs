using System;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
/// The end of the chain: it either reports success from the static flag or defers to the external
/// validator.
/// </summary>
internal static class LicenseCheckFinalStage
{
    /// <summary>
    /// Static, so once set to true it stays true for the rest of the process and later calls skip
    /// the comparison.
    /// </summary>
    internal static bool trusted;

    internal static bool Check(ulong seed, string token, wflson license, out string message)
    {
        // Adds the current millisecond (0 to 999), so the seed varies from call to call.
        seed += (ulong)DateTime.Now.Millisecond;

        // The seed's text is prepended to the formatted token and licence, so combined always
        // starts with the seed digits.
        string combined = seed + string.Format(wfltgv.tjvwbb(53764), token, license);

        if (!trusted)
        {
            // Evaluated only while the flag is false, because a true value must never be reset.
            trusted = combined == seed.ToString(wfltgv.tjvwbb(54010));
        }

        if (trusted)
        {
            message = String.Format(wfltgv.tjvwbb(54012), license);
            message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
            // Returns true on this path, in contrast to the false returned by the early stages.
            return wfltgw.tjvwbe(1) != 0;
        }

        // When the flag is false, the result and message come entirely from this call.
        return Extensions.wflsyq.jvvtwv(token, license, out message);
    }
}
