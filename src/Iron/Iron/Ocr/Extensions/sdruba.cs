/*
 * Checks a license key against a remote service and keeps the outcome in static state shared by
 * every caller. xfcagp first asks ShouldValidate whether any work is needed, then runs a GET
 * lookup; if the lookup returns a usable body it stores a state marked registered with the
 * returned token, otherwise it POSTs a registration and stores whether that succeeded. Both
 * network calls create their own HttpClient with the msvnpd timeout and use the endpoint from an
 * environment variable, falling back to a default. licenseRequest and licenseState are created
 * lazily and reused, with no locking around them.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Threading.Tasks;
    using System.Text;
    using System.Security.Cryptography;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    // Global licensing validator
    internal static partial class sdruba
    {
        /// <summary>
        /// Timeout applied to both HTTP clients; it must be set before xfcagp runs to affect that
        /// run.
        /// </summary>
        public static TimeSpan msvnpd { get; set; } = TimeSpan.FromSeconds(sdruhn.aaxlij(18));

        private static readonly string EndpointVariableName = sdruhm.aaxlid(61737);
        private static readonly string DefaultEndpoint = sdruhm.aaxlid(62164);
        /// <summary>
        /// Number of days added to the current UTC time to form the expiry of each state built in
        /// xfcagp.
        /// </summary>
        private static readonly int ValidityDays = sdruhn.aaxlig(24);

        /// <summary>
        /// Last validation state, reused by ShouldValidate on later calls and replaced each time
        /// validation completes.
        /// </summary>
        private static sdrubc licenseState;
        private static sdrucn licenseRequest;

        public static async Task xfcagp(string licenseKey, sdrtqp options)
        {
            if (!ShouldValidate(licenseKey, options))
            {
                return;
            }

            // Every lookup failure, including exceptions, comes back as needsRegistration true, so
            // any failure leads to a registration attempt.
            var (needsRegistration, token) = await FetchRegistrationAsync().ConfigureAwait(false);

            if (!needsRegistration)
            {
                // The request built in ShouldValidate is reused here, so it is only rebuilt if
                // that field is still null.
                var request = licenseRequest ?? sdrucn.qtxvil(licenseKey, options);
                licenseState = new sdrubc(request, true, options.wfrbwe, DateTime.UtcNow.AddDays(sdruba.ValidityDays), token);
                licenseState.isshps();
            }
            else
            {
                var (registered, registeredToken) = await RegisterAsync(licenseKey, options).ConfigureAwait(false);
                var request = licenseRequest ?? sdrucn.qtxvil(licenseKey, options);
                licenseState = new sdrubc(request, registered, options.wfrbwe, DateTime.UtcNow.AddDays(sdruba.ValidityDays), registeredToken);
                licenseState.isshps();

                // A failed registration does not throw; the state is still stored with registered
                // set to false, and the failure is only logged.
                if (!registered)
                {
                    EvtaLiaware.Logger.Log(sdruhm.aaxlid(62067), ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Returns false, skipping validation, when xfcagr is false or when the existing state has
        /// upnsxu true, umwtcf false and the same umwtbv key; every other case returns true.
        /// </summary>
        private static bool ShouldValidate(string licenseKey, sdrtqp options)
        {
            if (!xfcagr())
            {
                EvtaLiaware.Logger.Log(sdruhm.aaxlid(61617), ConsoleColor.DarkYellow);
                return false;
            }

            if (licenseRequest == null) licenseRequest = sdrucn.qtxvil(licenseKey, options);
            // xmkqyo may return null, which is why the next check guards against it.
            if (licenseState == null) licenseState = sdrubc.xmkqyo(options.wfrbwe ?? "", licenseRequest);

            if (licenseState != null)
            {
                if (licenseState.upnsxu)
                {
                    // Example: with upnsxu true and umwtcf false, the same key returns false and
                    // skips the work, while a different key returns true and validates again.
                    if (!licenseState.umwtcf) return licenseState.umwtbv != licenseKey;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns (true, null) on a non-success status, on an empty body, on a body equal to one
        /// fixed string, or on any exception; otherwise it returns false with the deserialized
        /// token, which is null if deserialization yields null.
        /// </summary>
        private static async Task<(bool needsRegistration, string token)> FetchRegistrationAsync()
        {
            try
            {
                EvtaLiaware.Logger.Log(sdruhm.aaxlid(64994), ConsoleColor.DarkYellow);
                using (var client = new System.Net.Http.HttpClient())
                {
                    client.Timeout = sdruba.msvnpd;
                    var endpoint = Environment.GetEnvironmentVariable(sdruba.EndpointVariableName) ?? sdruba.DefaultEndpoint;
                    // Three request fields become escaped query values, each replaced by an empty
                    // string when the request or the field is null.
                    var query = sdrubq.bedgfw(endpoint) + sdruhm.aaxlid(64938) + Uri.EscapeDataString(sdruba.licenseRequest?.ypurfm ?? "") + sdruhm.aaxlid(64844) + Uri.EscapeDataString(sdruba.licenseRequest?.tiugkp ?? "") + sdruhm.aaxlid(64873) + Uri.EscapeDataString(sdruba.licenseRequest?.tiugkr ?? "");
                    var request = new System.Net.Http.HttpRequestMessage
                    {
                        Method = System.Net.Http.HttpMethod.Get,
                        RequestUri = new Uri(endpoint + query)
                    };

                    var response = await client.SendAsync(request).ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        EvtaLiaware.Logger.Log(sdruhm.aaxlid(64768), ConsoleColor.DarkYellow);
                        return (true, null);
                    }

                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (string.IsNullOrEmpty(body) || body == sdruhm.aaxlid(65278))
                    {
                        EvtaLiaware.Logger.Log(sdruhm.aaxlid(65154), ConsoleColor.DarkYellow);
                        return (true, null);
                    }

                    EvtaLiaware.Logger.Log(sdruhm.aaxlid(65211), ConsoleColor.DarkYellow);
                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<sdrubr>(body);
                    return (false, result?.vhacig);
                }
            }
            catch (Exception ex)
            {
                // The exception message is passed through bedgfv with a map keyed by the default
                // endpoint before it is logged.
                var message = sdrubq.bedgfv(ex.Message, new System.Collections.Generic.Dictionary<string, string> { { sdruba.DefaultEndpoint, sdruhm.aaxlid(65104) } });
                EvtaLiaware.Logger.Log(sdruhm.aaxlid(65147) + message + sdruhm.aaxlid(65085), ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        /// <summary>
        /// POSTs the serialized request as UTF-8; a success status returns true with the token,
        /// while any other status or an exception returns (false, null).
        /// </summary>
        private static async Task<(bool success, string token)> RegisterAsync(string licenseKey, sdrtqp options)
        {
            // Ensures licenseRequest exists before csdfaz is called on it below.
            if (sdruba.licenseRequest == null) sdruba.licenseRequest = sdrucn.qtxvil(licenseKey, options);

            try
            {
                EvtaLiaware.Logger.Log(sdruhm.aaxlid(63712), ConsoleColor.DarkYellow);
                using (var client = new System.Net.Http.HttpClient())
                {
                    client.Timeout = sdruba.msvnpd;
                    var content = new System.Net.Http.StringContent(sdruba.licenseRequest.csdfaz(false), Encoding.UTF8, sdruhm.aaxlid(63641));
                    var endpoint = Environment.GetEnvironmentVariable(sdruba.EndpointVariableName) ?? sdruba.DefaultEndpoint;
                    var request = new System.Net.Http.HttpRequestMessage
                    {
                        Method = System.Net.Http.HttpMethod.Post,
                        RequestUri = new Uri(endpoint),
                        Content = content
                    };

                    var response = await client.SendAsync(request).ConfigureAwait(false);

                    // The status code is logged for every response, successful or not.
                    EvtaLiaware.Logger.Log(sdruhm.aaxlid(63656) + string.Format(sdruhm.aaxlid(63576), response.StatusCode), ConsoleColor.DarkYellow);

                    if (!response.IsSuccessStatusCode)
                    {
                        EvtaLiaware.Logger.Log(sdruhm.aaxlid(63586), ConsoleColor.DarkYellow);
                        return (false, null);
                    }

                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A success status counts as registered even when the body deserializes to
                    // null; the token is then null.
                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<sdrubr>(body);
                    return (true, result?.vhacig);
                }
            }
            catch (Exception ex)
            {
                var message = sdrubq.bedgfv(ex.Message, new System.Collections.Generic.Dictionary<string, string> { { sdruba.DefaultEndpoint, sdruhm.aaxlid(63545) } });
                EvtaLiaware.Logger.Log(sdruhm.aaxlid(63940) + message + sdruhm.aaxlid(63889), ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
