namespace Iron.Ocr.Extensions;

/// <summary>
///     Detect pro status
/// </summary>
internal class License
{
    /// <summary>
    ///     We assume a degraded license unless OnSetLicenseKey is called.
    /// </summary>
    public static bool IsFullyLicensed { get; internal set; }

    /// <summary>
    /// This is the only code that sets IsFullyLicensed, so the flag stays false until it runs.
    /// </summary>
    private static void OnSetLicenseKey()
    {
        IsFullyLicensed = true;
    }
}
