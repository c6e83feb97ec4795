/*
 * Reports usage of an OCR extension to a remote endpoint and caches the outcome in a file.
 * QueueInformation first asks ShouldSend whether a report is needed. It then asks IsSendAllowed,
 * which sends a GET query to the endpoint. If the endpoint declines, the usage is cached as sent
 * without posting; otherwise SendInformation posts the usage as JSON and the cache records whether
 * that worked. The static fields modelUsageEntity and telemetricEntity are shared by every method
 * and loaded lazily, and ShouldSend fills them before the network calls read them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Static class providing methods for monitoring the usage of IronOCR.
    /// </summary>
    internal static partial class NetLegacyStats
    {
        /// <summary>
        /// Name of the environment variable that can override the endpoint URL in both requests.
        /// </summary>
        private static readonly string EnvironmentVariable = StringTable.Get(37575);
        /// <summary>
        /// Endpoint URL used when the environment variable is unset; exception messages have this
        /// text replaced before they are logged.
        /// </summary>
        private static readonly string EnvironmentVariableDefaultValue = StringTable.Get(37511);

        /// <summary>
        /// Gets or sets the timeout value for an HTTP request.
        /// </summary>
        /// <remarks>
        /// The value of the HttpTimeout property represents the maximum time allowed for an HTTP request to complete. If the request takes longer than the specified timeout, it will be cancelled.
        /// </remarks>
        /// <returns>The timeout value for an HTTP request.</returns>
        public static TimeSpan HttpTimeout
        {
            get => _httpTimeout;
            set
            {
                // value.Seconds is only the seconds component of the TimeSpan, so a 90-second
                // timeout is logged as 30.
                Logger.Log(StringTable.Get(39992) + string.Format(StringTable.Get(40387), value.Seconds), ConsoleColor.DarkYellow);
                _httpTimeout = value;
            }
        }

        /// <summary>
        /// Initial timeout, read from the number table; it applies to every client created after a
        /// change.
        /// </summary>
        private static TimeSpan _httpTimeout = TimeSpan.FromSeconds(NumberTable.GetDouble(31));
        private static TelemetricEntity telemetricEntity;
        private static ModelUsageEntity modelUsageEntity;
        /// <summary>
        /// Days a cache entry stays valid; an entry written at UTC time T expires at T plus 7 days.
        /// </summary>
        private static readonly int saveCacheTimeDay = 7;

        /// <summary>
        /// Defines an asynchronous operation that queues information.
        /// </summary>
        /// <param name="licenseKey">The license key used for authenticating and queuing information.</param>
        /// <param name="ocrExtension">The extension whose usage is reported.</param>
        public static async Task QueueInformation(string licenseKey, IIronOcrExtension ocrExtension)
        {
            if (!ShouldSend(licenseKey, ocrExtension))
                return;

            // Any failure of the permission query counts as allowed, so only an explicit refusal
            // reaches this branch.
            bool isAllowed = await IsSendAllowed().ConfigureAwait(false);
            if (!isAllowed)
            {
                // Reuses the entity loaded by ShouldSend and loads it again only if that field is
                // still null.
                ModelUsageEntity usage = modelUsageEntity;
                if (usage == null)
                    usage = ModelUsageEntity.Load(licenseKey, ocrExtension);
                // Marks the entry as sent even though nothing was posted, so the refusal is stored
                // with a fresh seven-day expiry.
                telemetricEntity = new TelemetricEntity(usage, true, ocrExtension.Version, DateTime.UtcNow.AddDays(saveCacheTimeDay));
                telemetricEntity.SaveInformationToFile();
                return;
            }

            // False covers both a non-success status and any exception, since SendInformation
            // catches everything.
            bool isSend = await SendInformation(licenseKey, ocrExtension).ConfigureAwait(false);
            ModelUsageEntity entity = modelUsageEntity;
            if (entity == null)
                entity = ModelUsageEntity.Load(licenseKey, ocrExtension);
            // Stores the real outcome, so a failed post leaves an unsent entry in the cache file.
            telemetricEntity = new TelemetricEntity(entity, isSend, ocrExtension.Version, DateTime.UtcNow.AddDays(saveCacheTimeDay));
            telemetricEntity.SaveInformationToFile();
            if (!isSend)
            {
                Logger.Log(StringTable.Get(37377), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Returns false when the product is unlicensed. A valid, unsent cache entry for the same
        /// license key also blocks a new report; any other cache state allows one.
        /// </summary>
        private static bool ShouldSend(string licenseKey, IIronOcrExtension ocrExtension)
        {
            if (!IsLicensed())
            {
                Logger.Log(StringTable.Get(40399), ConsoleColor.DarkYellow);
                return false;
            }

            if (modelUsageEntity == null)
            {
                modelUsageEntity = ModelUsageEntity.Load(licenseKey, ocrExtension);
            }

            if (telemetricEntity == null)
            {
                // A null version becomes an empty string before it is used to look up the cache
                // file.
                string version = ocrExtension.Version ?? "";
                telemetricEntity = TelemetricEntity.LoadInformationFromFile(version, modelUsageEntity);
            }

            if (telemetricEntity != null && telemetricEntity.IsValid && !telemetricEntity.IsSent)
            {
                // An unsent entry for a different key still allows a report for the current key.
                return telemetricEntity.LicenseKey != licenseKey;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the endpoint answers with success and a non-empty body that
        /// differs from one fixed string; every other result, including exceptions and timeouts,
        /// returns true.
        /// </summary>
        private static async Task<bool> IsSendAllowed()
        {
            try
            {
                Logger.Log(StringTable.Get(37722), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = HttpTimeout;
                    string url = Environment.GetEnvironmentVariable(EnvironmentVariable) ?? EnvironmentVariableDefaultValue;
                    // Each value is escaped with Uri.EscapeDataString, and a missing entity or
                    // field sends an empty value rather than failing.
                    string query = StringHelper.GetUrlSeparator(url)
                        + StringTable.Get(37655) + Uri.EscapeDataString(modelUsageEntity?.LicenseHash ?? "")
                        + StringTable.Get(37091) + Uri.EscapeDataString(modelUsageEntity?.ProductName ?? "")
                        + StringTable.Get(37064) + Uri.EscapeDataString(modelUsageEntity?.ProductVersion ?? "");
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(url + query)
                    };

                    // A timeout here raises TaskCanceledException, which the catch below turns
                    // into true.
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log(StringTable.Get(37087) + string.Format(StringTable.Get(36960), response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(StringTable.Get(36981), ConsoleColor.DarkYellow);
                        return true;
                    }

                    string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Logger.Log(StringTable.Get(37350) + content + StringTable.Get(37319), ConsoleColor.DarkYellow);
                    // An empty body or the fixed marker string both mean the report may go ahead.
                    if (string.IsNullOrEmpty(content) || content == StringTable.Get(37284))
                    {
                        Logger.Log(StringTable.Get(37265), ConsoleColor.DarkYellow);
                        return true;
                    }

                    Logger.Log(StringTable.Get(37240), ConsoleColor.DarkYellow);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Replaces the default URL inside the exception text with another table string
                // before logging.
                string message = StringHelper.ReplaceAll(ex.Message, new Dictionary<string, string>
                {
                    { EnvironmentVariableDefaultValue, StringTable.Get(37122) }
                });
                Logger.Log(StringTable.Get(37145) + message + StringTable.Get(37319), ConsoleColor.DarkYellow);
                return true;
            }
        }

        /// <summary>
        /// Returns true only when the POST gets a success status code; the response body is not
        /// read.
        /// </summary>
        private static async Task<bool> SendInformation(string licenseKey, IIronOcrExtension ocrExtension)
        {
            // Loads the entity here too, because the request body below needs a non-null instance.
            if (modelUsageEntity == null)
            {
                modelUsageEntity = ModelUsageEntity.Load(licenseKey, ocrExtension);
            }

            try
            {
                Logger.Log(StringTable.Get(45191), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = HttpTimeout;
                    // The body is the usage entity serialized by ToJson(false), sent as UTF-8 with
                    // a media type from the string table.
                    HttpContent content = new StringContent(modelUsageEntity.ToJson(false), Encoding.UTF8, StringTable.Get(45166));
                    string url = Environment.GetEnvironmentVariable(EnvironmentVariable) ?? EnvironmentVariableDefaultValue;
                    // Posts to the bare URL; unlike the GET in IsSendAllowed, it adds no query
                    // string.
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = content
                    };

                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log(StringTable.Get(45183) + string.Format(StringTable.Get(45081), response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(StringTable.Get(45529), ConsoleColor.DarkYellow);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Same substitution as in IsSendAllowed, but with a different replacement string.
                string message = StringHelper.ReplaceAll(ex.Message, new Dictionary<string, string>
                {
                    { EnvironmentVariableDefaultValue, StringTable.Get(45396) }
                });
                Logger.Log(StringTable.Get(45339) + message + StringTable.Get(46752), ConsoleColor.DarkYellow);
                return false;
            }
        }
    }
}
