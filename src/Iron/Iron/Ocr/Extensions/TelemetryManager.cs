using IronOcr;
using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Telemetry handler bundled with downloads.
    /// </summary>
    internal static partial class TelemetryManager
    {
        private static readonly string TelemetryUrlVariable = "TELEMETRY_URL";
        private static readonly string DefaultTelemetryUrl = "https://telemetry.example/";

        /// <summary>
        /// Each request is given two seconds by default, and the same timeout applies to both the
        /// GET and the POST.
        /// </summary>
        private static TimeSpan requestTimeout = TimeSpan.FromSeconds(2);
        private static TelemetryData telemetryData;
        private static TelemetryConfiguration telemetryConfiguration;
        private static readonly int TelemetryLifetimeDays = 7;

        /// <summary>
        /// Gets or sets the timeout of the telemetry requests.
        /// </summary>
        public static TimeSpan fbsgbi
        {
            get { return requestTimeout; }
            set
            {
                // Only the seconds component of the TimeSpan is logged, so a timeout of 1 minute
                // 30 seconds shows as 30.
                Logger.Log("Setting Societe timeout to: " + string.Format("timeout set to {0} second(s) ", value.Seconds), ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }
        /// <summary>
        /// this function is used to upload the telemetry to the download server
        /// </summary>
        /// <returns></returns>
        public static async Task lnsrre(string msg, OcrLicense license)
        {
            if (!ShouldReport(msg, license))
            {
                return;
            }
            // When the server says no report is needed, the outcome is stored as sent, so later
            // calls are filtered out by ShouldReport until the stored data no longer applies.
            if (!await IsSendRequired().ConfigureAwait(false))
            {
                TelemetryConfiguration configuration = telemetryConfiguration ?? TelemetryConfiguration.ifvntw(msg, license);
                // The expiry is measured in UTC from now, for example a call at 10:00 UTC on a
                // Monday expires at 10:00 UTC on the following Monday.
                telemetryData = new TelemetryData(configuration, true, license.ojdtpl, DateTime.UtcNow.AddDays(TelemetryLifetimeDays));
                telemetryData.qfjtwg();
                return;
            }
            // The outcome is stored even when the POST fails, with sent set to false and the same
            // seven-day expiry.
            bool sent = await SendTelemetry(msg, license).ConfigureAwait(false);
            TelemetryConfiguration sentConfiguration = telemetryConfiguration ?? TelemetryConfiguration.ifvntw(msg, license);
            telemetryData = new TelemetryData(sentConfiguration, sent, license.ojdtpl, DateTime.UtcNow.AddDays(TelemetryLifetimeDays));
            telemetryData.qfjtwg();
            if (!sent)
            {
                Logger.Log("Telemetry could not be sent to the server.", ConsoleColor.DarkYellow);
            }
        }
        private static bool ShouldReport(string msg, OcrLicense license)
        {
            if (!lnsrrg())
            {
                Logger.Log("Telemetry is not enabled for this user.", ConsoleColor.DarkYellow);
                return false;
            }
            // The configuration is built once and reused for the process; later calls with another
            // msg or license keep the first one.
            if (telemetryConfiguration == null)
                telemetryConfiguration = TelemetryConfiguration.ifvntw(msg, license);

            if (telemetryData == null)
            {
                string licenseKey = license.ojdtpl;
                // A licence with no key is looked up under the empty string instead of null.
                if (licenseKey == null)
                {
                    licenseKey = "";
                }
                telemetryData = TelemetryData.sqsobs(licenseKey, telemetryConfiguration);
            }

            // When neither flag is set, a report goes out only if msg differs from the one stored;
            // if either flag is set, the report always proceeds.
            if (telemetryData != null &&
                !telemetryData.urhdlj &&
                !telemetryData.urhdlk)
                return telemetryData.hfmpgf != msg;
            return true;
        }
        /// <summary>
        /// this function is used to ask the server whether the telemetry still has to be sent
        /// </summary>
        /// <returns>
        /// returns bool
        /// </returns>
        private static async Task<bool> IsSendRequired()
        {
            // Every failure path (non-success status, empty reply, exception) returns true, so an
            // unreachable server leads on to a POST attempt rather than skipping the report.
            try
            {
                Logger.Log("Attempting to reset the download.", ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = fbsgbi;
                    // An unset variable falls back to the default address; any value that is set,
                    // including an empty one, is used unchanged.
                    string url = Environment.GetEnvironmentVariable(TelemetryUrlVariable);
                    if (url == null)
                    {
                        url = DefaultTelemetryUrl;
                    }
                    // Missing configuration fields are sent as empty parameters, and each value is
                    // URI-escaped so that characters like & or = cannot split the query.
                    string query =
                        InsensitiveDictionary.yehfer(url)
                        + "?dt=" + Uri.EscapeDataString(telemetryConfiguration?.uwvofi ?? "")
                        + "&iom=" + Uri.EscapeDataString(telemetryConfiguration?.cfcmfr ?? "")
                        + "&client_id=" + Uri.EscapeDataString(telemetryConfiguration?.cfcmft ?? "");
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(url + query),
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log("The telemetry url: " + string.Format("responded with {0}", response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log("The HTTP request was not successful.", ConsoleColor.DarkYellow);
                        return true;
                    }
                    string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Logger.Log("Response from the HTTP request: " + content + ".", ConsoleColor.DarkYellow);
                    // An empty body or the literal "false" means the server still wants a report,
                    // so true is returned; any other body means no send is needed.
                    if (string.IsNullOrEmpty(content) || content == "false")
                    {
                        Logger.Log("The server returned an empty response.", ConsoleColor.DarkYellow);
                        return true;
                    }
                    Logger.Log("Telemetry is Enabled.", ConsoleColor.DarkYellow);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the text of the default address is replaced in the exception message; an
                // address taken from the environment variable is logged as it stands.
                string message = InsensitiveDictionary.yehfeq(ex.Message, new Dictionary<string, string>() { { DefaultTelemetryUrl, "[telemetry server]" } });
                Logger.Log("Telemetry server is unreachable: " + message + ".", ConsoleColor.DarkYellow);
                return true;
            }
        }
        /// <summary>
        /// this function is used to attempt to send the final download to the server
        /// </summary>
        /// <returns>Returns a task with a boolean result.</returns>
        private static async Task<bool> SendTelemetry(string msg, OcrLicense license)
        {
            // The body below is serialised from this configuration, so it must not be null at this
            // point.
            if (telemetryConfiguration == null)
            {
                telemetryConfiguration = TelemetryConfiguration.ifvntw(msg, license);
            }
            try
            {
                Logger.Log("Attempting to send the final download to the server.", ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = fbsgbi;
                    var content = new StringContent(telemetryConfiguration.iyoppm(false), Encoding.UTF8, "application/json");
                    string url = Environment.GetEnvironmentVariable(TelemetryUrlVariable);
                    if (url == null)
                    {
                        url = DefaultTelemetryUrl;
                    }
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = content,
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log("The telemetry url: " + string.Format("responded with {0}.", response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log("The HTTP request was not successful.", ConsoleColor.DarkYellow);
                        return false;
                    }
                    // Any 2xx status counts as delivered; the response body is never read.
                    return true;
                }
            }
            catch (Exception ex)
            {
                string message = InsensitiveDictionary.yehfeq(ex.Message, new Dictionary<string, string>() { { DefaultTelemetryUrl, "[telemetry server]" } });
                Logger.Log("Telemetry server is unreachable: " + message + ".", ConsoleColor.DarkYellow);
                return false;
            }
        }

    }
}
