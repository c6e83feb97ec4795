/*
 * Sends a GET to the telemetry service to learn whether a token is already on record for the local
 * license configuration. The request path carries that configuration's token, invoke stamp and
 * server stamp. The flag is reversed relative to the verify call: false means the service gave a
 * usable answer, and true tells SendData to fall back to VerifyUserLicenseKeyForAccessToken. It
 * reads LocalLicenseConfig but never creates it, so it relies on IsLimitedActivation having run
 * first. Any failure, including an exception, returns (true, null).
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using EvtaLiaware;
using Newtonsoft.Json;
namespace Iron.Ocr.Extensions;
internal static partial class Operations
{
    /// <summary>
    ///     Asks the telemetry service for an access token that belongs to the local license configuration.
    /// </summary>
    /// <returns> False and the received token when the service answered; otherwise true, meaning the license must be verified. </returns>
    private static async Task<(bool RequiresVerification, string Token)> CheckForUpdateApiAsync()
    {
        try
        {
            Logger.Log("Checking for updates API Version.", ConsoleColor.DarkYellow);
            using HttpClient httpClient = new();
            httpClient.Timeout = Timeout;
            // As in the verify call, only an unset variable falls back to the default URL.
            string environmentVariableValue = Environment.GetEnvironmentVariable(TelemetryUrlEnvironmentVariable);
            if ((environmentVariableValue == null ? 0 : 1) == 0)
            {
                environmentVariableValue = DefaultTelemetryUrl;
            }
            // Each value is escaped with Uri.EscapeDataString, so a token "a b" becomes
            // "/token/a%20b", and a missing value leaves an empty segment such as
            // "/token//invokstp/".
            var whatIsNewApi = environmentVariableValue.ToTelemetryPath()
                              + "/token/" + Uri.EscapeDataString(LocalLicenseConfig?.Token ?? "")
                              + "/invokstp/" + Uri.EscapeDataString(LocalLicenseConfig?.InvokeStamp ?? "")
                              + "/srvstp/" + Uri.EscapeDataString(LocalLicenseConfig?.ServerStamp ?? "");
            // The final URI is the base value followed by the path built from it, so the output of
            // ToTelemetryPath is used as a suffix, not as a full URL.
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(environmentVariableValue + whatIsNewApi),
            };
            var response = await httpClient.SendAsync(request: request).ConfigureAwait(continueOnCapturedContext: false);
            // A failed status is treated as "needs verification", not as an error, so SendData
            // goes on to the POST.
            if (!response.IsSuccessStatusCode)
            {
                Logger.Log("Check-For-Updates API Request Failed.", ConsoleColor.DarkYellow);
                return (RequiresVerification: true, Token: null);
            }
            var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Sometimes the api detects the string value as ""
            if (string.IsNullOrEmpty(responseContent) || responseContent == "\"\"")
            {
                Logger.Log("Invalid Message from Telemetry API Check-For-Updates.", ConsoleColor.DarkYellow);
                return (RequiresVerification: true, Token: null);
            }
            Logger.Log("Check-For-Updates Retrieved From API Server.", ConsoleColor.DarkYellow);
            // A body that deserializes without a token still returns false, so SendData stores a
            // valid access token whose token value is null.
            var responseContentJSON = JsonConvert.DeserializeObject<VersionDeclarationResponseModel>(value: responseContent);
            return (RequiresVerification: false, Token: responseContentJSON?.Token ?? null);
        }
        catch (Exception ex)
        {
            // As in the verify call, the exception is only logged, and the caller is sent to
            // verification.
            string extraInfo = ex.Message.WithExtraInfo(new Dictionary<string, string>
            {
                { DefaultTelemetryUrl, "Check-for-updates request time-out exceeded the limit." },
            });
            Logger.Log($"\nFailed to send an exception report: {extraInfo}, reason: Exception was raised.", ConsoleColor.DarkYellow);
            return (RequiresVerification: true, Token: null);
        }
    }
}
