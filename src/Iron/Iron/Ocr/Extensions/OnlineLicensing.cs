/*
 * Decides whether a product key may be used by combining a persisted validation cache with an
 * online license server. IsValidLicense loads the cache once into a static field, builds a request
 * and accepts a matching fresh cache entry. Otherwise it calls CallValidationServer synchronously,
 * which retries through a Polly policy with stepped, jittered waits and returns null when the
 * server cannot be reached or read. Each server outcome that does not throw is written back
 * through SaveValidationToCacheFile, which also counts consecutive failed connections; developer
 * keys are refused once that count reaches MAX_RETRY_ATTEMPTS. The static fields are shared by all
 * callers in the process.
 */
using IronOcr;
using EvtaLiaware;
using EvtaLiaware.Exceptions;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;

namespace Iron.Ocr.Extensions
{
    internal static class OnlineLicensing
    {
        #region Internal Properties

        /// <summary>
        /// Loaded from disk on the first check and replaced on each save. The failed-connection
        /// count is read from here.
        /// </summary>
        private static CachedLicenseValidation _cachedValidationResult = null;

        #endregion

        #region Private Fields

        private const int MAX_RETRY_ATTEMPTS = 3;
        private static readonly string VALIDATION_SERVER_URL_ENV_VAR = "LICENSE_VALIDATION_SERVER_URL";
        private static readonly string DEFAULT_VALIDATION_SERVER_URL = "https://license-validation.example";
        private static readonly string NULL_VALUE_CUSTOMER_ID = "unknown";
        private static readonly string NULL_VALUE_PURCHASED_PRODUCT = "unknown";

        // Retry configuration
        private const int POLLY_RETRY_COUNT = 3;
        private const int FIRST_RETRY_DELAY_SECONDS = 2;
        private const int SECOND_RETRY_DELAY_SECONDS = 5;
        private const int REQUEST_TIMEOUT_SECONDS = 10;
        private const double JITTER_FACTOR = 0.25;
        private static readonly Random _randomJitter = new Random();
        /// <summary>
        /// One shared client with a 10-second timeout per request; a timed-out send surfaces as
        /// TaskCanceledException, which the retry policy handles.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(REQUEST_TIMEOUT_SECONDS) };

        /// <summary>
        /// Overwritten by each IsValidLicense call that gets past the API/engine check.
        /// </summary>
        private static bool _IsTrialLicense = false;

        #endregion

        #region Retry Policy

        /// <summary>
        /// Attempt 1 waits 2 s, attempt 2 waits 5 s and later attempts wait 10 s, each stretched by
        /// up to 25%.
        /// </summary>
        private static TimeSpan CalculateWaitTime(int retryAttempt)
        {
            // Stepped delays with random jitter
            var baseDelay = retryAttempt == 1 ? FIRST_RETRY_DELAY_SECONDS : retryAttempt == 2 ? SECOND_RETRY_DELAY_SECONDS : 10;
            var jitter = JITTER_FACTOR * _randomJitter.NextDouble();
            // For example, attempt 2 with NextDouble 0.4 gives jitter 0.1, so 5 × 1.1 = 5.5 s.
            var waitTimeInSeconds = baseDelay * (1.0 + jitter);

            return TimeSpan.FromSeconds(waitTimeInSeconds);
        }

        #endregion

        #region Main Authentication Logic

        /// <summary>
        /// Validates a license key for the specified product.
        /// </summary>
        /// <param name="productKey">The license key to validate</param>
        /// <param name="productInfo">The product the license is for</param>
        /// <returns>True if the license may be used</returns>
        /// <exception cref="LicensingException">Thrown when license validation fails</exception>
        internal static bool IsValidLicense(string productKey, ProductInfo productInfo)
        {
            // Skip validation for API and engine licenses
            if (productKey.IsLicenseTypeAPI() || productKey.IsLicenseTypeEngine())
                return true;

            _IsTrialLicense = productKey.IsTrialLicense();
            var isDeveloperLicense = productKey.IsDeveloperLicense();

            // Trial keys are always checked online, even when online validation is disabled.
            if (!OnlineLicensingHelper.IsOnlineValidationEnabled() && !_IsTrialLicense)
            {
                return true;
            }

            // First check local cache
            if (_cachedValidationResult == null)
                _cachedValidationResult = OnlineValidation<CachedLicenseValidation>.Load(productInfo.ProductName, "");

            var project = ProjectIdentity.Resolve(productInfo.ProductName ?? "", LicenseKeyHasher.GetKeyIdentifier(productKey ?? "", productInfo));
            var request = ValidationRequest.Create<CachedLicenseValidation>(productKey, project?.Identifier, productInfo.ReleaseDate);

            // A developer key whose cached result is a failure falls through to the server instead
            // of being accepted from the cache. Any other matching, fresh entry returns true.
            if (HasValidLicenseInCachedFile(request, productInfo))
            {
                if (isDeveloperLicense && !IsCachedResultPassed())
                    Logger.Log("Previous license validation failed for " + productInfo.ProductName + ".", ConsoleColor.DarkYellow);
                else
                    return true;
            }

            Logger.Log("Validating license online for " + productInfo.ProductName + ".", ConsoleColor.DarkYellow);
            // Blocks the caller until all retries finish. CallValidationServer catches its own
            // exceptions and returns null instead.
            var response = Task.Run(() => CallValidationServer(request, productInfo)).Result;

            // Null means the server was unreachable or unreadable after all retries. Trial keys
            // fail at once, while developer keys are tolerated until the stored failure count
            // reaches MAX_RETRY_ATTEMPTS: with no prior count, successive saves record 1, 2 and 3,
            // and the fourth failure throws.
            if (response == null)
            {
                if (_IsTrialLicense)
                    throw new LicensingException(LicensingMessages.CreateServerUnavailableMessage(productInfo, null));

                if (isDeveloperLicense && IsForbiddenTrialLimits(MAX_RETRY_ATTEMPTS))
                    throw new LicensingException(LicensingMessages.CreateServerUnavailableMessage(productInfo, null));

                if (isDeveloperLicense && !IsForbiddenTrialLimits(MAX_RETRY_ATTEMPTS))
                {
                    // Shows the number this failure will be saved as, matching
                    // NumberOfConnectionsFailedAndCountLimit(false).
                    var failedAttempts = (_cachedValidationResult?.NumberOfConnectionsFailed).GetValueOrDefault() + 1;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.CreateConnectionAttemptWarning(failedAttempts, MAX_RETRY_ATTEMPTS));
                    Console.ResetColor();
                }
                else if (productKey.IsLicenseTypeEngine())
                {
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.CreatePurchaseReminder(productInfo.PurchaseUrl, NULL_VALUE_PURCHASED_PRODUCT));
                    Console.ResetColor();
                }

                // Records the failure, raising the stored count, and lets the key be used for now.
                SaveValidationToCacheFile(productKey, productInfo, request, false);
                return true;
            }

            // Only an explicit false rejects the key; a null IsValid passes on to the later
            // checks.
            if (response.IsValid.HasValue && !response.IsValid.Value)
            {
                // Known error codes get their own message; anything else uses the server message
                // with the parsed key details.
                if (KnownLicenseErrors.TryGetError(response.ErrorCode, out var knownError))
                    throw new LicensingException(KnownLicenseErrors.CreateMessage(productInfo, knownError));

                var keyDetails = LicenseKeyParser.Parse(productKey);
                var message = LicensingMessages.CreateInvalidLicenseMessage(productInfo, keyDetails, response.Message, null);
                throw new LicensingException(message);
            }

            // A trial needs IsTrialActive to be exactly true; null counts as inactive.
            if (_IsTrialLicense && response.IsTrialActive != true)
            {
                var message = LicensingMessages.CreateInactiveLicenseMessage(productInfo, response.Message);
                throw new LicensingException(message);
            }

            if (response.IsDisabled)
            {
                var message = LicensingMessages.CreateInactiveLicenseMessage(productInfo, response.Message);
                throw new LicensingException(message);
            }

            // Missing project-limit details fall back to a limit of 1 and to
            // NULL_VALUE_CUSTOMER_ID as the URL.
            if (isDeveloperLicense && response.ProjectLimitExceeded)
            {
                var message = LicensingMessages.CreateProjectLimitMessage(
                    productInfo.ProductName,
                    response.ProjectLimit?.MaxProjects ?? 1,
                    response.ProjectLimit?.PurchaseUrl ?? NULL_VALUE_CUSTOMER_ID,
                    response.Message);
                throw new LicensingException(message);
            }

            // Saving a pass clears the failed-connection count.
            SaveValidationToCacheFile(productKey, productInfo, request, true);
            return true;
        }

        #endregion

        #region Server Communication

        internal static async Task<ValidationResponse> CallValidationServer(ValidationRequest request, ProductInfo productInfo)
        {
            var stopwatch = Stopwatch.StartNew();
            var retryCount = 0;

            // Retries on a null result or on the listed exceptions, at most 3 times, so up to 4
            // requests are made. Other exception types end the call at once and land in the catch
            // below.
            var retryPolicy = Policy
                .HandleResult<ValidationResponse>(r => r == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(
                    POLLY_RETRY_COUNT,
                    retryAttempt => CalculateWaitTime(retryAttempt),
                    onRetry: (outcome, timespan, retryAttempt, context) =>
                    {
                        // Captured so that the telemetry calls can report the attempt number as
                        // retryCount + 1.
                        retryCount = retryAttempt;
                        var message = outcome.Exception == null
                                ? string.Format("[Retry {0}/{1}] License server request failed. Waiting {2}s before retry...", retryAttempt, POLLY_RETRY_COUNT, timespan.TotalSeconds)
                                : string.Format("[Retry {0}/{1}] License server request failed with {3}: {4}. Waiting {2}s before retry...", retryAttempt, POLLY_RETRY_COUNT, timespan.TotalSeconds,
                                              outcome.Exception.GetType().Name, outcome.Exception.Message);

                        Logger.Log(message, ConsoleColor.DarkYellow);
                        TelemetryLogger.LogRetryAttempt(productInfo, retryAttempt, outcome.Exception?.GetType().Name ?? "Unknown", timespan.TotalMilliseconds);
                    });

            try
            {
                return await retryPolicy.ExecuteAsync(async () =>
                {
                    // Read on every attempt; the environment variable overrides the default
                    // server.
                    var serverPath = Environment.GetEnvironmentVariable(VALIDATION_SERVER_URL_ENV_VAR) ?? DEFAULT_VALIDATION_SERVER_URL;
                    var fullPath = OnlineLicensingHelper.GetRequestPath(serverPath) + request.ToQueryString();

                    // The URI is serverPath followed by the helper's path for it and then the
                    // request's query string.
                    var httpRequest = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(serverPath + fullPath)
                    };

                    // Non-success status codes do not throw here. The body is still decrypted and
                    // parsed, and a null parse result triggers a retry.
                    var response = await _httpClient.SendAsync(httpRequest).ConfigureAwait(false);
                    Logger.Log("License server response: " + string.Format("status code {0}", response.StatusCode), ConsoleColor.DarkYellow);

                    var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var decryptedResponse = OnlineLicensingHelper.DecryptResponse(responseContent);

                    var validationResult = ValidationResponse.Deserialize(decryptedResponse);
                    if (validationResult == null)
                        Logger.Log("Response: the license server response could not be read.", ConsoleColor.DarkYellow);

                    // Logged as a connection success whenever a body was read, even if it parsed
                    // to null.
                    TelemetryLogger.LogConnectionAttempt(productInfo, true, retryCount + 1, stopwatch.ElapsedMilliseconds);
                    return validationResult;
                }).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Reached when retries run out on an exception or when an unhandled exception type
                // is thrown. If the last attempt still yields null, ExecuteAsync returns that null
                // without reaching here. Callers treat null as server unavailable.
                TelemetryLogger.LogConnectionAttempt(productInfo, false, retryCount + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }
        }

        #endregion

        #region Cache Management

        private static void SaveValidationToCacheFile(string productKey, ProductInfo productInfo, ValidationRequest request, bool passed)
        {
            Logger.Log(string.Concat(
                "Saving ",
                passed ? "successful" : "failed",
                " license validation ",
                passed ? "result" : "attempt",
                " to the cache for ",
                productInfo.ProductName,
                "."), ConsoleColor.DarkYellow);

            // Expiry is trialPeriodMinutes × 30 days from now. Non-trial keys get 30 days, a trial
            // with 120 minutes left gets 3,600 days, and values under 1 are raised to 1.
            var trialPeriodMinutes = productKey.IsTrialLicense() ? productKey.GetTrialPeriodMinutesRemaining() : 1;
            if (trialPeriodMinutes < 1) trialPeriodMinutes = 1;
            var fileCacheExpiration = DateTime.UtcNow.AddDays(trialPeriodMinutes * 30);

            // ChecksumString takes the raw product key and ProjectIdBeforeHashing takes the
            // product name. HasValidLicenseInCachedFile later compares them with request.Checksum
            // and productInfo.ProductName.
            _cachedValidationResult = new CachedLicenseValidation(productKey, passed, productInfo.ProductName, fileCacheExpiration, NumberOfConnectionsFailedAndCountLimit(passed))
            {
                MachineId = request.MachineId,
                ProjectId = request.ProjectId,
                Location = request.Location
            };

            _cachedValidationResult.Save();
        }

        /// <summary>
        /// Accepts the cache only when it is intact and matches the product, key checksum, machine,
        /// project and location. It must also be neither due for a server recheck nor expired per
        /// IsCacheExpired. The checks run in that order, and the first one that fails is logged.
        /// </summary>
        private static bool HasValidLicenseInCachedFile(ValidationRequest request, ProductInfo productInfo)
        {
            // First check for invalid caches
            if (_cachedValidationResult == null)
            {
                return false;
            }

            if (!_cachedValidationResult.CachedLicenseIsValid)
            {
                Logger.Log("Cached license validation is invalid.", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.ProjectIdBeforeHashing != productInfo.ProductName)
            {
                Logger.Log("Cached license validation belongs to a different product.", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.ChecksumString != request.Checksum)
            {
                Logger.Log("Cached license validation belongs to a different license key.", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.MachineId != request.MachineId)
            {
                Logger.Log("Cached license validation belongs to a different machine.", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.ProjectId != request.ProjectId)
            {
                Logger.Log("Cached license validation belongs to a different project.", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.Location != request.Location)
            {
                Logger.Log("Cached license validation belongs to a different location.", ConsoleColor.DarkYellow);
                return false;
            }

            // Check cache expiration.
            if (_cachedValidationResult.NeedToCallValidationServerAgain)
            {
                Logger.Log(string.Concat("Cached license validation needs to be refreshed. ", string.Format("Last checked: {0}", _cachedValidationResult.LastCheckedDate)), ConsoleColor.DarkYellow);
                return false;
            }

            if (_cachedValidationResult.IsCacheExpired)
            {
                Logger.Log(string.Concat("Cached license validation has expired. ", string.Format("Cache expiry: {0}", _cachedValidationResult.CachedDate)), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log(string.Concat("Using cached license validation. ", string.Format("Cache expiry: {0}", _cachedValidationResult.CachedDate)), ConsoleColor.DarkYellow);
            return true;
        }

        private static bool IsCachedResultPassed() => _cachedValidationResult != null && _cachedValidationResult.Result == CachedLicenseValidation.RESULT_RESPONSE_PASS;

        /// <summary>
        /// Returns null for a pass, so the count resets. Otherwise it returns the stored count plus
        /// one, starting at 1 when nothing is cached.
        /// </summary>
        private static int? NumberOfConnectionsFailedAndCountLimit(bool passed)
        {
            if (passed)
                return null;

            var attemptsFailed = (_cachedValidationResult?.NumberOfConnectionsFailed ?? 0) + 1;
            return attemptsFailed;
        }

        /// <summary>
        /// True only when a stored count exists and has reached attemptLimit. With no cache or no
        /// count the key is not refused.
        /// </summary>
        private static bool IsForbiddenTrialLimits(int attemptLimit)
        {
            if (_cachedValidationResult != null && _cachedValidationResult.NumberOfConnectionsFailed.HasValue)
                return _cachedValidationResult.NumberOfConnectionsFailed.Value >= attemptLimit;
            return false;
        }

        #endregion
    }
}
