using IronOcr;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    internal static partial class OcrApiEndpoint
    {
        private static readonly string EndpointEnvironmentVariableName;
        private static readonly string EndpointEnvironmentVariableDefault;
        private static OcrApiLicenseState _licenseState;
        private static OcrApiConfig _config;
        private static readonly int _trialDays;
        private static readonly HttpClient _httpClient;

        /// <summary xml:lang="en-US">
        /// Validates the license key with the licensing service and stores the resulting license state.
        /// </summary>
        public static async Task ValidateLicenseAsync(string licenseKey, LicenseContext context)
        {
            if (!NeedsValidation(licenseKey, context))
            {
                return;
            }

            var (needsRegistration, message) = await CheckLicenseAsync().ConfigureAwait(false);

            if (!needsRegistration)
            {
                var config = _config ?? OcrApiConfig.Create(licenseKey, context);
                _licenseState = new OcrApiLicenseState(config, true, context.StateKey, DateTime.UtcNow.AddDays(_trialDays), message);
                _licenseState.Save();
                return;
            }

            var (isRegistered, registrationMessage) = await RegisterLicenseAsync(licenseKey, context).ConfigureAwait(false);

            var registeredConfig = _config ?? OcrApiConfig.Create(licenseKey, context);
            _licenseState = new OcrApiLicenseState(registeredConfig, isRegistered, context.StateKey, DateTime.UtcNow.AddDays(_trialDays), registrationMessage);
            _licenseState.Save();

            if (!isRegistered)
            {
                EvtaLiaware.Logger.Log(Errors.ValidationFailed, ConsoleColor.DarkYellow);
            }
        }

        private static bool NeedsValidation(string licenseKey, LicenseContext context)
        {
            if (!CanValidate())
            {
                EvtaLiaware.Logger.Log(Errors.InitErr, ConsoleColor.DarkYellow);
                return false;
            }

            if (_config == null) _config = OcrApiConfig.Create(licenseKey, context);

            if (_licenseState == null)
            {
                var stateKey = context.StateKey;
                if (stateKey == null)
                {
                    stateKey = string.Empty;
                }

                _licenseState = OcrApiLicenseState.Load(stateKey, _config);
            }

            if (_licenseState != null && _licenseState.IsValid && !_licenseState.IsExpired)
            {
                return _licenseState.LicenseKey != licenseKey;
            }

            return true;
        }

        /// <summary xml:lang="en-US">
        /// Asks the licensing service whether the configured license is known.
        /// </summary>
        private static async Task<(bool, string)> CheckLicenseAsync()
        {
            try
            {
                EvtaLiaware.Logger.Log(Errors.AuthNRequest, ConsoleColor.DarkYellow);

                // Get the value of the environment variable
                string endpointValue = Environment.GetEnvironmentVariable(EndpointEnvironmentVariableName);

                // Check if the environment variable is not defined
                if (endpointValue == null)
                {
                    // Use the default value
                    endpointValue = EndpointEnvironmentVariableDefault;
                }

                string baseAddress = endpointValue;

                string query = string.Concat(new[]
                {
                    OcrApiText.SeparatorFor(baseAddress),
                    "openapi/validate?licenseKey=",
                    Uri.EscapeDataString(_config?.LicenseKey ?? string.Empty),
                    "&endpoint=",
                    Uri.EscapeDataString(_config?.ApiEndpoint ?? string.Empty),
                    "&customerId=",
                    Uri.EscapeDataString(_config?.CustomerId ?? string.Empty),
                });

                var apiRequest = await _httpClient.SendAsync(new HttpRequestMessage()
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(string.Concat(baseAddress, query)),
                }).ConfigureAwait(false);

                if (!apiRequest.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log(Errors.AuthNError, ConsoleColor.DarkYellow);
                    return (true, null);
                }

                var string_cont = await apiRequest.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (string.IsNullOrEmpty(string_cont) || string_cont == Errors.InvalidCredentialsMsg)
                {
                    EvtaLiaware.Logger.Log(Errors.InvalidResponse, ConsoleColor.DarkYellow);
                    return (true, null);
                }

                EvtaLiaware.Logger.Log(Errors.LicResult, ConsoleColor.DarkYellow);

                var response_string = JsonConvert.DeserializeObject<OcrApiResponse>(string_cont);

                return (false, response_string?.Message);
            }
            catch (Exception e)
            {
                var message = OcrApiText.Redact(e.Message, new Dictionary<string, string>()
                {
                    { EndpointEnvironmentVariableDefault, Errors.HiddenEndpoint },
                });

                EvtaLiaware.Logger.Log($"{Errors.ValidationEntityErr}{message}{Errors.ValidationApiErr}", ConsoleColor.DarkYellow);

                return (true, null);
            }
        }

        /// <summary xml:lang="en-US">
        /// Registers the license with the licensing service.
        /// </summary>
        private static async Task<(bool, string)> RegisterLicenseAsync(string licenseKey, LicenseContext context)
        {
            if (_config == null) _config = OcrApiConfig.Create(licenseKey, context);

            try
            {
                EvtaLiaware.Logger.Log(Errors.BackgroundCheck, ConsoleColor.DarkYellow);

                var content = new StringContent(_config.Serialize(false), Encoding.UTF8, Errors.JsonMediaType);

                // Get the value of the environment variable
                string endpointValue = Environment.GetEnvironmentVariable(EndpointEnvironmentVariableName);

                // Check if the environment variable is not defined
                if (endpointValue == null)
                {
                    // Use the default value
                    endpointValue = EndpointEnvironmentVariableDefault;
                }

                string baseAddress = endpointValue;

                var apiRequest = await _httpClient.SendAsync(new HttpRequestMessage()
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(baseAddress),
                    Content = content,
                }).ConfigureAwait(false);

                EvtaLiaware.Logger.Log(string.Concat(Errors.RegistrationStatus, string.Format(Errors.StatusCodeFormat, apiRequest.StatusCode)), ConsoleColor.DarkYellow);

                if (!apiRequest.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log(Errors.RegistrationFailed, ConsoleColor.DarkYellow);
                    return (false, null);
                }

                var string_cont = await apiRequest.Content.ReadAsStringAsync().ConfigureAwait(false);

                var apiResponse = JsonConvert.DeserializeObject<OcrApiResponse>(string_cont);

                return (true, apiResponse?.Message);
            }
            catch (Exception e)
            {
                var message = OcrApiText.Redact(e.Message, new Dictionary<string, string>()
                {
                    { EndpointEnvironmentVariableDefault, Errors.HiddenRegistrationEndpoint },
                });

                EvtaLiaware.Logger.Log($"{Errors.RegistrationEntityErr}{message}{Errors.RegistrationApiErr}", ConsoleColor.DarkYellow);

                return (false, null);
            }
        }

        static OcrApiEndpoint()
        {
            EndpointEnvironmentVariableName = Errors.Httpprotocol;
            EndpointEnvironmentVariableDefault = Errors.Baseaddress;

            _trialDays = 7;
            _httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };
        }
    }
}
