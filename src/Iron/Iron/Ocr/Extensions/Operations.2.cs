/*
 * Posts the local license configuration as JSON to the telemetry endpoint and reports whether the
 * server accepted it, together with any token it sent back. It creates the shared
 * LocalLicenseConfig field lazily if nothing has set it yet. SendData calls it only after
 * CheckForUpdateApiAsync has asked for verification. A non-success status or any exception, such
 * as a timeout, is logged and turned into (false, null) rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using EvtaLiaware;
using Newtonsoft.Json;
namespace Iron.Ocr.Extensions
{
    internal static partial class Operations
    {
        /// <summary>
        ///     Verifies a user's license key and access token.
        /// </summary>
        /// <returns>True and the received token if the server accepted the license configuration; otherwise, false.</returns>
        private static async Task<(bool Success, string Token)> VerifyUserLicenseKeyForAccessToken(string LicenseKey, IronOcrLicensing LicensingModel)
        {
            // LocalLicenseConfig is static and shared, so a config built earlier is reused here
            // even if LicenseKey now differs from the key it was created with.
            if (LocalLicenseConfig == null)
            {
                LocalLicenseConfig = LocalConfig.Create(LicenseKey, LicensingModel);
            }
            try
            {
                Logger.Log("Verifying license key for access token...", ConsoleColor.DarkYellow);
                using var httpClient = new HttpClient();
                httpClient.Timeout = Timeout;
                var content = new StringContent(LocalLicenseConfig.ToJson(false), Encoding.UTF8, "application/json");
                // The environment variable overrides the endpoint, and only a null (unset) value
                // falls back to DefaultTelemetryUrl; an empty value is kept, new Uri then throws,
                // and the catch returns (false, null).
                var productEnvironmentVariable = Environment.GetEnvironmentVariable(TelemetryUrlEnvironmentVariable);
                if ((productEnvironmentVariable == null ? 0 : 1) == 0)
                {
                    productEnvironmentVariable = DefaultTelemetryUrl;
                }
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(uriString: productEnvironmentVariable),
                    Content = content,
                };
                // The Timeout set above bounds this send; exceeding it throws, which the catch
                // below handles.
                var response = await httpClient.SendAsync(request: request).ConfigureAwait(continueOnCapturedContext: false);
                Logger.Log("License key verification responded. " + string.Format("Status code: {0}", response.StatusCode), ConsoleColor.DarkYellow);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("HTTP Responded unsuccessful.", ConsoleColor.DarkYellow);
                    return (Success: false, Token: null);
                }
                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Success depends only on the status code: a 2xx whose body deserializes to null
                // or lacks a token still yields (true, null).
                var responseContentJSON = JsonConvert.DeserializeObject<VersionDeclarationResponseModel>(value: responseContent);
                return (Success: true, responseContentJSON?.Token ?? null);
            }
            catch (Exception ex)
            {
                // The exception is swallowed; only its message, extended through WithExtraInfo,
                // reaches the log.
                string extraInfo = ex.Message.WithExtraInfo(new Dictionary<string, string>
                {
                    { DefaultTelemetryUrl, "License key get request time-out exceeded the limit." },
                });
                Logger.Log($"\nFailed to send an exception report: {extraInfo}, reason: Exception was raised.", ConsoleColor.DarkYellow);
                return (Success: false, Token: null);
            }
        }
    }
}
