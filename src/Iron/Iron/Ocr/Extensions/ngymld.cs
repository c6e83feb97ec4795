/*
 * Validates a licence key against a remote service and caches the outcome for seven days. lubhij
 * first asks NeedsValidation whether a fresh check is due, using the lazily built licenseInfo and
 * the cached result it loads. If a check is due, it runs a GET status query and then, only when
 * that query returns nothing usable, a POST submission. Each path builds a new ngymlf from the
 * shared licenseInfo, sets its expiry cacheDays ahead in UTC, and persists it through akcujq.
 * Network failures never throw to the caller; they are logged and folded into the returned tuple.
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
    internal static partial class ngymld
    {
        
        /// <summary>
        /// Name of the environment variable that, when set, overrides defaultEndpoint for both the
        /// GET and the POST request.
        /// </summary>
        private static readonly string endpointVariableName;
        
        private static readonly string defaultEndpoint;
        
        /// <summary>
        /// Shared by every HttpClient created here, so a change through peshlw affects all later
        /// requests.
        /// </summary>
        private static TimeSpan requestTimeout;
        
        /// <summary>
        /// Last validation outcome, either loaded from storage by NeedsValidation or replaced after
        /// each network round.
        /// </summary>
        private static ngymlf cachedResult;
        
        /// <summary>
        /// Built once from the first key and details seen, then reused, so a later call with
        /// another key still sends the first key's data unless this is reset.
        /// </summary>
        private static ngymmo licenseInfo;
        
        /// <summary>
        /// Lifetime of a cached result: a result stored now expires seven days later.
        /// </summary>
        private static readonly int cacheDays;

        static ngymld()
        {
            endpointVariableName = ngymut.arjjnx(33053);
            defaultEndpoint = ngymut.arjjnx(33083);
            requestTimeout = TimeSpan.FromSeconds(ngymuu.arjjod(30));
            cacheDays = 7;
        }

        
        public static TimeSpan peshlw
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                Logger.Log(ngymut.arjjnx(32875) + string.Format(ngymut.arjjnx(33210), value.Seconds), ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }

        /// <summary>
        /// The awaited calls use ConfigureAwait(false), so continuations do not return to the
        /// caller's synchronization context.
        /// </summary>
        public static async Task lubhij(string licenseKey, ngymas details)
        {
            if (!NeedsValidation(licenseKey, details))
            {
                return;
            }

            var (valid, message) = await CheckStatusAsync().ConfigureAwait(false);
            // Valid is false only when the status query got a non-empty reply, so that reply's
            // message is cached and no submission is made.
            if (!valid)
            {
                ngymmo info = licenseInfo ?? ngymmo.pyqpnv(licenseKey, details);
                cachedResult = new ngymlf(info, true, details.qvovph, DateTime.UtcNow.AddDays(cacheDays), message);
                cachedResult.akcujq();
                return;
            }

            // Reached when the status call failed, was unsuccessful, or came back empty; the
            // submission's outcome then decides the cached flag.
            var (accepted, reply) = await SubmitAsync(licenseKey, details).ConfigureAwait(false);
            ngymmo submitted = licenseInfo ?? ngymmo.pyqpnv(licenseKey, details);
            cachedResult = new ngymlf(submitted, accepted, details.qvovph, DateTime.UtcNow.AddDays(cacheDays), reply);
            cachedResult.akcujq();
            if (!accepted)
            {
                Logger.Log(ngymut.arjjnx(33128), ConsoleColor.DarkYellow);
            }
        }

        
        /// <summary>
        /// Returns false, skipping the network entirely, when lubhil reports checking is off or
        /// when a stored result has xeecdy set, shgrxd clear and was made for this same key.
        /// </summary>
        private static bool NeedsValidation(string licenseKey, ngymas details)
        {
            if (!lubhil())
            {
                Logger.Log(ngymut.arjjnx(33190), ConsoleColor.DarkYellow);
                return false;
            }
            if (licenseInfo == null)
            {
                licenseInfo = ngymmo.pyqpnv(licenseKey, details);
            }
            if (cachedResult == null)
            {
                // A null qvovph becomes an empty name so the lookup in nndwjn always receives a
                // string.
                string name;
                if ((name = details.qvovph) == null)
                {
                    name = "";
                }
                cachedResult = ngymlf.nndwjn(name, licenseInfo);
            }
            if (cachedResult != null)
            {
                if (cachedResult.xeecdy)
                {
                    if (!cachedResult.shgrxd)
                    {
                        // A key different from the one cached forces revalidation even while the
                        // stored result otherwise qualifies.
                        return cachedResult.mucrvr != licenseKey;
                    }
                }
            }
            return true;
        }

        
        /// <summary>
        /// Every failure path returns (true, null), meaning "nothing found, go on to submit".
        /// </summary>
        private static async Task<(bool Valid, string Message)> CheckStatusAsync()
        {
            try
            {
                Logger.Log(ngymut.arjjnx(33414), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = peshlw;
                    // The environment override wins when present; otherwise defaultEndpoint is
                    // used.
                    string baseUrl = Environment.GetEnvironmentVariable(endpointVariableName) ?? defaultEndpoint;
                    // Missing licenseInfo fields are sent as empty strings, and each value is
                    // URI-escaped so special characters cannot break the query.
                    string query = string.Concat(new string[]
                    {
                        ngymlt.tlatxr(baseUrl),
                        ngymut.arjjnx(33447),
                        Uri.EscapeDataString(licenseInfo?.xbfiku ?? ""),
                        ngymut.arjjnx(33491),
                        Uri.EscapeDataString(licenseInfo?.epwhms ?? ""),
                        ngymut.arjjnx(33503),
                        Uri.EscapeDataString(licenseInfo?.epwhmu ?? "")
                    });
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(string.Concat(baseUrl, query))
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log(ngymut.arjjnx(33483) + string.Format(ngymut.arjjnx(33307), response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(ngymut.arjjnx(33294), ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Both an empty body and one matching a fixed marker string count as no
                    // finding.
                    if (string.IsNullOrEmpty(body) || body == ngymut.arjjnx(33401))
                    {
                        Logger.Log(ngymut.arjjnx(33382), ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    Logger.Log(ngymut.arjjnx(33679), ConsoleColor.DarkYellow);
                    // If the body deserializes to null, the message passed on is null.
                    ngymlu result = cew.DeserializeObject<ngymlu>(body);
                    return (false, result?.ruttit);
                }
            }
            catch (Exception ex)
            {
                // The exception text goes through tlatxq with a replacement for defaultEndpoint
                // before it is logged.
                string message = ngymlt.tlatxq(ex.Message, new Dictionary<string, string> { { defaultEndpoint, ngymut.arjjnx(33752) } });
                Logger.Log(ngymut.arjjnx(33743) + message + ngymut.arjjnx(33549), ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        
        private static async Task<(bool Valid, string Message)> SubmitAsync(string licenseKey, ngymas details)
        {
            // This guard lets SubmitAsync run even if NeedsValidation was skipped.
            if (licenseInfo == null)
            {
                licenseInfo = ngymmo.pyqpnv(licenseKey, details);
            }
            try
            {
                Logger.Log(ngymut.arjjnx(33551), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = peshlw;
                    // The body is produced by licenseInfo.muulvj(false) and sent as UTF-8.
                    HttpContent content = new StringContent(licenseInfo.muulvj(false), Encoding.UTF8, ngymut.arjjnx(33620));
                    string url = Environment.GetEnvironmentVariable(endpointVariableName) ?? defaultEndpoint;
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = content
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log(ngymut.arjjnx(33607) + string.Format(ngymut.arjjnx(40087), response.StatusCode), ConsoleColor.DarkYellow);
                    // Unlike the status check, a failed submission yields (false, null), which
                    // lubhij caches as not accepted.
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(ngymut.arjjnx(40077), ConsoleColor.DarkYellow);
                        return (false, null);
                    }
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    ngymlu result = cew.DeserializeObject<ngymlu>(body);
                    return (true, result?.ruttit);
                }
            }
            catch (Exception ex)
            {
                // The same replacement step as in the status check runs on the message before it
                // is logged.
                string message = ngymlt.tlatxq(ex.Message, new Dictionary<string, string> { { defaultEndpoint, ngymut.arjjnx(40180) } });
                Logger.Log(ngymut.arjjnx(40171) + message + ngymut.arjjnx(39982), ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
