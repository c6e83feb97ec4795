/*
 * Checks in with a remote telemetry server for the current API key and license, and caches the
 * outcome as a locally saved license record. Ping first decides whether a check is due, using the
 * cached record and the monitoring setting. It then tries a lightweight GET. Only if that yields
 * no usable answer does it fall back to POSTing the full property set. The static fields hold the
 * properties, the record and the timeout shared across calls, so the properties are built once per
 * process.
 */
using EvtaLiaware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    internal static partial class Telemetry
    {
        /// <summary>
        /// Environment variable name that is read on every request; when it is unset, the built-in
        /// default server below is used instead.
        /// </summary>
        static readonly string ironOcrEnvVarServer = "IronOcr:TelemetryServer";
        static readonly string ironOcrEnvVarServerDefault = "telemetry.evtaliaware.com/v1/ping";
        /// <summary>
        /// Lifetime of a saved record: Ping stamps its expiry as UTC now plus 7 days, so a ping at
        /// noon on the 1st expires at noon on the 8th.
        /// </summary>
        static readonly int _telemetryDataExpirationDays = 7;
        /// <summary>
        /// Cached record, loaded lazily from storage in IsPingableAndLicenseApplies and replaced
        /// after every completed Ping.
        /// </summary>
        static IronOcrLicense _license;
        /// <summary>
        /// Created on first need and reused for the GET query, the POST body and each new record.
        /// </summary>
        static StandardProperties _standardProperties;

        /// <summary>
        /// Applied to every HttpClient created by the two request methods.
        /// </summary>
        static TimeSpan _timeOut = TimeSpan.FromSeconds(ConstantTable.GetDouble(30));
        public static TimeSpan timeOut
        {
            get
            {
                return _timeOut;
            }
            // The new value only affects requests started after it is set.
            set
            {
                Logger.Log("o * ~ 8 ~ 53 ~ } o ^ ! s ] 0 q ! { s ^ ` q ^ * o ^ | o # p ! s _ o ^ ` 7 8 , 9 o ^ ~ { o 5 ! s ] ! q { o ^ q + p ^ p + s c {" + string.Format("Timeout set to {0} seconds.", value.Seconds), ConsoleColor.DarkYellow);
                _timeOut = value;
            }
        }
        public static async Task Ping(string apiKey, IronOcrLicenseV2 license)
        {
            if (!IsPingableAndLicenseApplies(apiKey, license))
            {
                return;
            }
            // The GET comes first; the POST below runs only when the GET reports that a fallback
            // is needed.
            var (fallbackNeeded, licenseStatus) = await CheckInitialTelemetryServerResponse().ConfigureAwait(false);
            if (!fallbackNeeded)
            {
                var properties = _standardProperties ?? StandardProperties.Create(apiKey, license);
                // The sent argument is true here because the GET produced a parsed reply;
                // licenseStatus may still be null if the reply lacked it.
                _license = new IronOcrLicense(properties, true, license.LicenseKey, DateTime.UtcNow.AddDays(_telemetryDataExpirationDays), licenseStatus);
                _license.Save();
                return;
            }
            var (success, telemetryLicenseStatus) = await CheckTelemetryServerResponse(apiKey, license).ConfigureAwait(false);
            var standardProperties = _standardProperties ?? StandardProperties.Create(apiKey, license);
            // The record is saved even when the POST failed, with success passed in the position
            // the GET path fills with true.
            _license = new IronOcrLicense(standardProperties, success, license.LicenseKey, DateTime.UtcNow.AddDays(_telemetryDataExpirationDays), telemetryLicenseStatus);
            _license.Save();
            if (!success)
            {
                Logger.Log("The telemetry has expired, could not renew with telemetry server.", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Returns false when monitoring is disallowed, or when a sent, unexpired record exists for
        /// the same API key; a new key, a missing, unsent or expired record all return true.
        /// </summary>
        static bool IsPingableAndLicenseApplies(string apiKey, IronOcrLicenseV2 license)
        {
            if (!IsUsageMonitoringAllowed())
            {
                Logger.Log("GValL7k1Oz57ubq9tNl+1VQ2kkeoBdbWnAB89srFvbEhPy9qIbtxoxccQbNI9BuN6EUgA69jAD6TwkIk8TFchY8ckXsdRHSHiuNROSyLni4N8YqD7WHyPpEJoC4tHfX/peiIL3ilxPiAV4lzQImyZRcJ7Q7KR+1SZMI\u003d", ConsoleColor.DarkYellow);
                return false;
            }
            // Initialised here so the GET query and later record creation have properties to use.
            if (_standardProperties == null)
            {
                _standardProperties = StandardProperties.Create(apiKey, license);
            }
            if (_license == null)
            {
                // A null license key is passed to Load as an empty string.
                var licenseKey = license.LicenseKey ?? "";
                _license = IronOcrLicense.Load(licenseKey, _standardProperties);
            }
            // Load may yield null, in which case a ping is treated as due.
            if (_license != null)
            {
                if (_license.TelemetrySent && !_license.IsExpired)
                {
                    return _license.ApiKey != apiKey;
                }
            }
            return true;
        }
        /// <summary>
        /// Sends a GET whose query carries three escaped properties and returns fallbackNeeded true
        /// on a non-success status, an empty or "null" body, or any exception.
        /// </summary>
        static async Task<(bool fallbackNeeded, string licenseStatus)> CheckInitialTelemetryServerResponse()
        {
            try
            {
                Logger.Log("An exception occurred while sending a telemetry ping.", ConsoleColor.DarkYellow);
                using (var client = new HttpClient())
                {
                    client.Timeout = timeOut;
                    // An environment override takes effect on the next call without a restart.
                    string telemetryUrl = Environment.GetEnvironmentVariable(ironOcrEnvVarServer) ?? ironOcrEnvVarServerDefault;
                    // Null properties become empty strings, and escaping keeps characters such as
                    // & or ? inside a value from splitting the query.
                    string query = StringUtilities.QueryPrefix(telemetryUrl)
                        + "?"
                        + Uri.EscapeDataString(_standardProperties?.ProductAlias ?? "")
                        + "&"
                        + Uri.EscapeDataString(_standardProperties?.ProductVersion ?? "")
                        + "&"
                        + Uri.EscapeDataString(_standardProperties?.RuntimeName ?? "");
                    HttpRequestMessage message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(telemetryUrl + query)
                    };
                    var response = await client.SendAsync(message).ConfigureAwait(false);
                    Logger.Log("Policy server response: " + string.Format("Status code: {0}", response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log("Telemetry ping request failed!", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A literal "null" body would deserialize to no object, so it is treated as a
                    // failure and triggers the POST fallback.
                    if (string.IsNullOrEmpty(responseString) || responseString == "null")
                    {
                        Logger.Log("Unable to read response string!", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    Logger.Log("Policy server response content: ", ConsoleColor.DarkYellow);
                    // A malformed body throws here and lands in the catch, which also requests the
                    // fallback.
                    var result = JsonConvert.DeserializeObject<PingTelemetryServerResponse>(responseString);
                    return (false, result?.LicenseStatus);
                }
            }
            catch (Exception ex)
            {
                // Before logging, any occurrence of the default server address in the message is
                // replaced with a fixed public host.
                var text = StringUtilities.ReplaceAll(ex.Message, new Dictionary<string, string> { { ironOcrEnvVarServerDefault, "www.evtaliaware.com" } });
                Logger.Log("An exception occurred while trying to ping telemetry server with failure data: " + text + "!", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }
        /// <summary>
        /// Posts the full properties as JSON; success is false on a non-success status or any
        /// exception.
        /// </summary>
        static async Task<(bool success, string licenseStatus)> CheckTelemetryServerResponse(string apiKey, IronOcrLicenseV2 license)
        {
            // Needed because ToJson is called on the properties without a null check.
            if (_standardProperties == null)
            {
                _standardProperties = StandardProperties.Create(apiKey, license);
            }
            try
            {
                Logger.Log("Sending telemetry.", ConsoleColor.DarkYellow);
                using (var client = new HttpClient())
                {
                    client.Timeout = timeOut;
                    var jsonContent = new StringContent(_standardProperties.ToJson(false), Encoding.UTF8, "application/json");
                    string telemetryUrl = Environment.GetEnvironmentVariable(ironOcrEnvVarServer) ?? ironOcrEnvVarServerDefault;
                    HttpRequestMessage message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(telemetryUrl),
                        Content = jsonContent
                    };
                    var response = await client.SendAsync(message).ConfigureAwait(false);
                    Logger.Log("Telemetry server response: " + string.Format("Status code: {0}", response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log("Telemetry ping request failed!", ConsoleColor.DarkYellow);
                        return (false, null);
                    }
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Unlike the GET path, the body is not checked first: a "null" body gives a
                    // null result, so this returns success true with a null status.
                    var result = JsonConvert.DeserializeObject<PingTelemetryServerResponse>(responseString);
                    return (true, result?.LicenseStatus);
                }
            }
            catch (Exception ex)
            {
                var text = StringUtilities.ReplaceAll(ex.Message, new Dictionary<string, string> { { ironOcrEnvVarServerDefault, "www.evtaliaware.com" } });
                Logger.Log("An exception occurred when trying to access telemetry server: " + text + "!", ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
