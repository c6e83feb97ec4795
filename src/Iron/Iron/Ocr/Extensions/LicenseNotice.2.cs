using wflson = EvtaLiaware.wflson;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Entry to the notice chain, which returns no value and reports nothing back.
/// </summary>
internal static class LicenseNotice
{
    public static void Notify(string token, wflson license)
    {
        // A fixed starting seed, so every call takes the same path through the notice stages.
        ulong seed = (ulong)wfltgw.tjvwbe(334);
        Extensions.LicenseNoticeStage1.Run(seed, token, license);
    }
}
