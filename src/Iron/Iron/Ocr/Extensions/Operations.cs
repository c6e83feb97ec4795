/*
 * SendData decides whether a license key needs contact with the telemetry service and saves the
 * outcome to local config as a LocalAccessToken. IsLimitedActivation runs first: it initialises
 * LocalLicenseConfig and loads any cached token. Next comes CheckForUpdateApiAsync, and
 * VerifyUserLicenseKeyForAccessToken runs only if that check asks for it. All of this state lives
 * in static fields shared by every call.
 */
using System;
using System.Threading.Tasks;
using EvtaLiaware;
namespace Iron.Ocr.Extensions;
internal static partial class Operations
{
    private static readonly string TelemetryUrlEnvironmentVariable;
    private static readonly string DefaultTelemetryUrl;
    private static LocalAccessToken AccessToken;
    private static LocalConfig LocalLicenseConfig;
    /// <summary>
    /// Lifetime of a saved token: with 7, a token written now has an expiry of UtcNow plus seven
    /// days.
    /// </summary>
    private static readonly int NumberOfDaysForConfigExpiration;
    /// <summary>
    /// Read on every request by both HTTP methods; the static constructor sets a default of 10
    /// seconds.
    /// </summary>
    public static TimeSpan Timeout
    {
        get;
        set;
    }
    static Operations()
    {
        TelemetryUrlEnvironmentVariable = "evtaLiawareTelemetryDataTime";
        DefaultTelemetryUrl = "https://uat-telemetry.vendor.example/api/check-for-updates-api";
        Timeout = TimeSpan.FromSeconds(10.0);
        NumberOfDaysForConfigExpiration = 7;
    }
    public static async Task SendData(string licenseKey, IronOcrLicensing licensingModel)
    {
        // Returns early when telemetry is disallowed or a valid, unexpired cached token matches
        // this key.
        if (!IsLimitedActivation(licenseKey, licensingModel))
        {
            return;
        }
        var (requiresVerification, token) = await CheckForUpdateApiAsync().ConfigureAwait(false);
        if (!requiresVerification)
        {
            // Marked valid without the verify POST, and the token may be null.
            AccessToken = new LocalAccessToken(LocalLicenseConfig ?? LocalConfig.Create(licenseKey, licensingModel), true, licensingModel.LicenseName, DateTime.UtcNow.AddDays(NumberOfDaysForConfigExpiration), token);
            AccessToken.WriteLocalConfig();
            return;
        }
        var (success, verifiedToken) = await VerifyUserLicenseKeyForAccessToken(licenseKey, licensingModel).ConfigureAwait(false);
        // Saved even when verification fails, with the valid flag false, so the next
        // IsLimitedActivation sees IsValid false and tries again.
        AccessToken = new LocalAccessToken(LocalLicenseConfig ?? LocalConfig.Create(licenseKey, licensingModel), success, licensingModel.LicenseName, DateTime.UtcNow.AddDays(NumberOfDaysForConfigExpiration), verifiedToken);
        AccessToken.WriteLocalConfig();
        if (!success)
        {
            Logger.Log("Internal error detected when accessing telemetry access token.", ConsoleColor.DarkYellow);
        }
    }
    private static bool IsLimitedActivation(string licenseKey, IronOcrLicensing licensingModel)
    {
        if (!IsTelemetryAllowed())
        {
            Logger.Log("Telemetry is disabled; license activation data is not sent.", ConsoleColor.DarkYellow);
            return false;
        }
        if (LocalLicenseConfig == null)
        {
            LocalLicenseConfig = LocalConfig.Create(licenseKey, licensingModel);
        }
        if (AccessToken == null)
        {
            // ReadLocalConfig may return null, which the next check handles by falling through to
            // true.
            AccessToken = LocalAccessToken.ReadLocalConfig(licensingModel.LicenseName ?? "", LocalLicenseConfig);
        }
        // The cached token short-circuits only if it is valid, unexpired and issued for the same
        // key; a different key returns true and forces a fresh round.
        if (AccessToken != null && AccessToken.IsValid && !AccessToken.IsExpired)
        {
            return AccessToken.LicenseKey != licenseKey;
        }
        return true;
    }
}
