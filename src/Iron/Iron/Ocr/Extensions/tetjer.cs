/*
 * Runs a remote license check in up to two HTTP steps and caches the outcome in static state
 * shared by all callers. qgvkcf first asks ShouldValidate whether a call is needed, which also
 * fills requestInfo and licenseState on first use. It then sends a GET built from requestInfo
 * fields, and only if that reports no record does it POST requestInfo's serialized form. Either
 * path stores a new tetjeu whose expiry is seven days after the current UTC time and calls cmrfcj
 * on it. One shared HttpClient sends both requests, to a server address taken from an environment
 * variable when it is set and from a built-in default otherwise.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal static partial class tetjer
    {
        /// <summary>
        /// Name of the environment variable that overrides defaultServerUrl; it is read on every
        /// request, so changing it affects the next call.
        /// </summary>
        private static readonly string serverUrlVariable = tetjmi.ahrtgb(16902);

        /// <summary>
        /// Fallback server address; the catch blocks also pair it with another string in the
        /// dictionary passed to tetjfj.vduqrm before an exception message is logged.
        /// </summary>
        private static readonly string defaultServerUrl = tetjmi.ahrtgb(16935);

        /// <summary>
        /// Null until ShouldValidate loads it through tetjeu.giytjx, then replaced after each
        /// remote step.
        /// </summary>
        private static tetjeu licenseState;

        /// <summary>
        /// Built once from the first key and configuration seen and reused afterwards, even when a
        /// later call passes a different key.
        /// </summary>
        private static tetjgg requestInfo;

        /// <summary>
        /// Added to UtcNow to form the expiry of each new tetjeu, so a check at 09:00 UTC expires
        /// at 09:00 UTC seven days later.
        /// </summary>
        private static readonly int validityDays = 7;

        private static readonly HttpClient client;

        static tetjer()
        {
            // The timeout is tetjmj.ahrtgh(19) seconds and applies to both the GET and the POST.
            client = new HttpClient
            {
                Timeout = System.TimeSpan.FromSeconds(tetjmj.ahrtgh(19))
            };
        }

        /// <summary>
        /// Validates the license, first against an existing remote record,
        /// then by posting the request details, and stores the outcome.
        /// </summary>
        public static async Task qgvkcf(string licenseKey, tetiug configuration)
        {
            // Returns with whatever state ShouldValidate loaded when no remote call is needed.
            if (!ShouldValidate(licenseKey, configuration))
            {
                return;
            }
            (bool notFound, string recordResult) = await CheckRecordAsync()
                .ConfigureAwait(false);
            // A found record is accepted as valid outright and skips the POST; its result is
            // whatever bfrlya held, possibly null.
            if (!notFound)
            {
                licenseState = new tetjeu(requestInfo ?? tetjgg.wbmuqb(licenseKey, configuration), true, configuration.wktuwl, System.DateTime.UtcNow.AddDays(validityDays), recordResult);
                licenseState.cmrfcj();
                return;
            }
            (bool valid, string validationResult) = await ValidateRemotelyAsync(licenseKey, configuration)
                .ConfigureAwait(false);
            // Validity here comes from the POST; a failed or thrown request gives false and a null
            // result, and that outcome is still stored.
            licenseState = new tetjeu(requestInfo ?? tetjgg.wbmuqb(licenseKey, configuration), valid, configuration.wktuwl, System.DateTime.UtcNow.AddDays(validityDays), validationResult);
            licenseState.cmrfcj();
            if (!valid)
            {
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(17139), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Decides whether a remote validation is needed.
        /// </summary>
        private static bool ShouldValidate(string licenseKey, tetiug configuration)
        {
            // When qgvkch returns false, nothing is fetched and both cached fields stay as they
            // were.
            if (!qgvkch())
            {
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(17368), ConsoleColor.DarkYellow);
                return false;
            }
            if (requestInfo == null)
            {
                requestInfo = tetjgg.wbmuqb(licenseKey, configuration);
            }
            if (licenseState == null)
            {
                // If giytjx returns null, the check below is skipped and the method returns true,
                // so a remote call follows.
                licenseState = tetjeu.giytjx(configuration.wktuwl ?? "", requestInfo);
            }
            // A cached state with yssfky set and yssfkz clear skips the call only when its stored
            // key tnmcxb equals the current key; a different key forces revalidation.
            if (licenseState != null && licenseState.yssfky && !licenseState.yssfkz)
            {
                return licenseState.tnmcxb != licenseKey;
            }
            return true;
        }

        /// <summary>
        /// Looks up an existing record for this request on the remote server.
        /// </summary>
        /// <returns>Whether no record was found, and the record's result.</returns>
        private static async Task<(bool, string)> CheckRecordAsync()
        {
            EvtaLiaware.Logger.Log(tetjmi.ahrtgb(16582), ConsoleColor.DarkYellow);
            string serverUrl =
                Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
            // A null requestInfo or a null field becomes an empty escaped value rather than an
            // error; the request URI is serverUrl followed by this whole string.
            string query = string.Concat(tetjfj.vduqrn(serverUrl),
                tetjmi.ahrtgb(16536), Uri.EscapeDataString(requestInfo?.yqeenb ?? ""),
                tetjmi.ahrtgb(16563), Uri.EscapeDataString(requestInfo?.wjrcjg ?? ""),
                tetjmi.ahrtgb(24404), Uri.EscapeDataString(requestInfo?.wjrcji ?? ""));
            try
            {
                HttpRequestMessage requestMessage =
                    new HttpRequestMessage()
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(serverUrl + query)
                    };
                HttpResponseMessage response =
                await client.SendAsync(requestMessage)
                .ConfigureAwait(false);
                // A non-success status counts as no record, which sends qgvkcf on to the POST.
                if (!response.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log(tetjmi.ahrtgb(24436), ConsoleColor.DarkYellow);
                    return (true, null);
                }
                string result =
                await response.Content.ReadAsStringAsync()
                .ConfigureAwait(false);
                // An empty body, or one equal to a fixed marker string, also counts as no record.
                if (string.IsNullOrEmpty(result) || result == tetjmi.ahrtgb(24525))
                {
                    EvtaLiaware.Logger.Log(tetjmi.ahrtgb(24544), ConsoleColor.DarkYellow);
                    return (true, null);
                }
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(24473), ConsoleColor.DarkYellow);
                tetjfk resultObj =
                JsonConvert.DeserializeObject<tetjfk>(result);
                // false here means a record exists; a body of JSON null deserializes to null and
                // gives a null result while still counting as found.
                return (false, resultObj?.bfrlya);
            }
            catch (Exception ex)
            {
                // Any exception, a client timeout included, is logged and reported as no record,
                // so a network failure also leads to the POST.
                string message = tetjfj.vduqrm(ex.Message,
                new Dictionary<string, string>()
                { { defaultServerUrl, tetjmi.ahrtgb(24146) } });
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(24178) + message +
                tetjmi.ahrtgb(24256), ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        /// <summary>
        /// Posts the request details to the remote server for validation.
        /// </summary>
        /// <returns>Whether the validation succeeded, and its result.</returns>
        private static async Task<(bool, string)> ValidateRemotelyAsync(string licenseKey, tetiug configuration)
        {
            // Repeats the guard from ShouldValidate so that itvdoo below always has an instance to
            // call.
            if (requestInfo == null)
            {
                requestInfo = tetjgg.wbmuqb(licenseKey, configuration);
            }
            try
            {
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(23206), ConsoleColor.DarkYellow);
                var content =
                new StringContent(requestInfo.itvdoo(false),
                System.Text.Encoding.UTF8, tetjmi.ahrtgb(22863));
                string serverUrl = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                HttpRequestMessage requestMessage =
                    new HttpRequestMessage()
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(serverUrl),
                        Content = content
                    };
                HttpResponseMessage response =
                await client.SendAsync(requestMessage)
                .ConfigureAwait(false);
                EvtaLiaware.Logger.Log(tetjmi.ahrtgb(22875) +
                string.Format(tetjmi.ahrtgb(22795), response.StatusCode), ConsoleColor.DarkYellow);
                // Success depends only on the status code, which was logged just above.
                if (!response.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log(tetjmi.ahrtgb(22613), ConsoleColor.DarkYellow);
                    return (false, null);
                }
                string result =
                await response.Content.ReadAsStringAsync()
                .ConfigureAwait(false);
                // Malformed JSON throws into the catch below and turns an otherwise successful
                // response into a failed validation.
                tetjfk resultObj =
                JsonConvert.DeserializeObject<tetjfk>(result);
                return (true, resultObj?.bfrlya);
            }
            catch (Exception ex)
            {
                // Exceptions become a failed validation with a null result instead of propagating
                // to qgvkcf.
                string message = tetjfj.vduqrm(ex.Message,
                new Dictionary<string, string>()
                { { defaultServerUrl,
                tetjmi.ahrtgb(22586) } });
                EvtaLiaware.Logger.Log(
                tetjmi.ahrtgb(22757) + message + tetjmi.ahrtgb(22703),
                ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
