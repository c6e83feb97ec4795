using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Service for collecting method usage statistics and sending them to a monitoring API
    /// </summary>
    internal partial class MethodCallLogger : IDisposable
    {
        #region Private Fields
        private static readonly string FunnelEndpointEnvKey = "USAGE_FUNNEL_ENDPOINT";
        private static readonly string FunnelEndpointDefault = "https://telemetry.example/api/usage";
        private static readonly HttpClient SharedHttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private static string[] _allowedNamespaces = new[] { "IronOcr" };
        private readonly object _statsLock = new object();
        private readonly Dictionary<string, MethodUsageStat> _usageStats = new Dictionary<string, MethodUsageStat>();
        private System.Threading.Timer _summaryTimer;
        private System.Threading.Timer _summarySendTimer;
        private int _summarySendIntervalMs = 3600000;
        private int _summaryIntervalMs = 3600000;
        private string _appId;
        private ApplicationInfo _applicationInfo;
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the application ID.
        /// </summary>
        public string appId
        {
            get => _appId;
            set
            {
                lock (_statsLock)
                {
                    foreach (var stat in _usageStats.Values)
                    {
                        stat.AppId = value;
                    }
                }
                _appId = value;
            }
        }
        /// <summary>
        /// Gets or sets the application information.
        /// </summary>
        public ApplicationInfo applicationInfo
        {
            get => _applicationInfo;
            set
            {
                lock (_statsLock)
                {
                    foreach (var stat in _usageStats.Values)
                    {
                        stat.ApplicationName = value?.Name ?? "";
                        stat.ApplicationVersion = value != null
                            ? new AssemblyName(value.Assembly.FullName ?? "").Version?.ToString() ?? ""
                            : "";
                    }
                }
                _applicationInfo = value;
            }
        }

        /// <summary>
        /// Flush interval in seconds. Controls how often the in-memory
        /// usage statistics are saved as a summary.
        /// </summary>
        public decimal flushIntervalSeconds
        {
            // Integer division truncates before the cast, so whole seconds only: an interval of
            // 1500 ms reads back as 1, not 1.5.
            get => (decimal)(_summaryIntervalMs / 1000);
            set
            {
                // Fractions survive here (2.5 becomes 2500 ms), but the cast to int means values
                // above about 2147483 seconds do not fit.
                _summaryIntervalMs = (int)(value * 1000);

                if (_summaryTimer != null)
                {
                    // Re-arms a running timer so the new interval applies at once; before
                    // Initialize only the stored value changes and the timer picks it up when
                    // created.
                    _summaryTimer.Change(_summaryIntervalMs, _summaryIntervalMs);
                }
            }
        }

        /// <summary>
        /// Send interval in seconds. Controls how often the saved summaries are uploaded to the server.
        /// </summary>
        public decimal sendIntervalSeconds
        {
            get => (decimal)(_summarySendIntervalMs / 1000);
            set
            {
                _summarySendIntervalMs = (int)(value * 1000);

                if (_summarySendTimer != null)
                {
                    _summarySendTimer.Change(_summarySendIntervalMs, _summarySendIntervalMs);
                }
            }
        }

        /// <summary>
        /// Adds namespaces, separated by ';', to the list of allowed namespaces.
        /// Throws ArgumentException if the value is empty or holds characters other than
        /// letters, digits, ';' and whitespace.
        /// </summary>
        public string allowedNamespaces
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("Allowed namespaces string cannot be null or empty. Either add namespaces with ';' separator or don't set it at all.");
                }

                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ';' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException("Namespaces: Letters, digits, semi-colon and whitespaces allowed only.");
                }

                var newAllowedNamespaces = value
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(ns => ns.Trim());

                var updatedAllowedNamespaces = new HashSet<string>(_allowedNamespaces ?? Array.Empty<string>());
                foreach (var ns in newAllowedNamespaces)
                {
                    updatedAllowedNamespaces.Add(ns);
                }

                _allowedNamespaces = updatedAllowedNamespaces.ToArray();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes the logger with configuration.
        /// </summary>
        public void Initialize(string appId, ApplicationInfo applicationInfo)
        {
            this.appId = appId;

            this.applicationInfo = applicationInfo;

            // Upload summaries left over from earlier runs
            _ = SendPendingSummariesAsync();

            // Start timers now that appId is set
            StartSummaryTimer();
            StartSummarySendTimer();
        }

        /// <summary>
        /// Counts a call of the given method, keyed by the method and the summarized argument values.
        /// Does nothing until the logger has been initialized.
        /// </summary>
        /// <param name="method">The method being called</param>
        /// <param name="arguments">The argument values of the call</param>
        public void LogMethodCall(MethodBase method, params object[] arguments)
        {
            // The send timer doubles as the initialized flag: calls before Initialize, or after
            // Cleanup nulls the timer, are not counted.
            if (_summarySendTimer == null)
                return;

            var methodKey = GetMethodKey(method);
            var parameters = ExtractParameters(method, arguments);
            var usageKey = BuildUsageKey(methodKey, parameters);

            lock (_statsLock)
            {
                if (_usageStats.TryGetValue(usageKey, out var stat))
                {
                    stat.CallCount++;
                    return;
                }

                // A new entry is how the first call is recorded, so it must start with a count of
                // one for GetCallCount to match the number of calls.
                _usageStats.Add(usageKey, new MethodUsageStat(appId, methodKey, applicationInfo, parameters));
            }
        }

        /// <summary>
        /// Builds the usage key from the method key and the summarized parameter values.
        /// </summary>
        public string BuildUsageKey(string methodKey, Dictionary<string, object> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return methodKey;

            // The values are already summaries (ExtractParameters ran them through SummarizeValue),
            // so they are used as they are; summarizing again would turn an enum name, being a
            // string, into true. For example, "N.C.Read|path=True|mode=Fast".
            var joinedParameters = string.Join("|", parameters.Select(kvp => string.Format("{0}={1}", kvp.Key, kvp.Value)));
            return methodKey + "|" + joinedParameters;
        }

        /// <summary>
        /// Gets how often the method was called with the given parameters since the last flush.
        /// </summary>
        public int GetCallCount(string methodKey, Dictionary<string, object> parameters = null)
        {
            var usageKey = BuildUsageKey(methodKey, parameters);
            lock (_statsLock)
            {
                return _usageStats.TryGetValue(usageKey, out var stat) ? stat.CallCount : 0;
            }
        }

        /// <summary>
        /// Extracts the named parameters of a call. Complex types are flattened into their
        /// properties; all values are reduced to a summary.
        /// </summary>
        public Dictionary<string, object> ExtractParameters(MethodBase method, params object[] arguments)
        {
            var parameters = new Dictionary<string, object>();
            var methodParameters = method.GetParameters();

            for (int i = 0; i < methodParameters.Length; i++)
            {
                var param = methodParameters[i];
                var paramName = param.Name;
                var paramType = param.ParameterType;
                var value = arguments != null && i < arguments.Length ? arguments[i] : null;

                if (value != null)
                {
                    // Complex arguments contribute one entry per property instead of one for the
                    // argument, so two arguments with a property of the same name overwrite each
                    // other.
                    if (IsComplexType(paramType))
                        AddFlattenedProperties(paramType, value, parameters, paramName);
                    else
                        parameters[paramName] = SummarizeValue(value);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Reduces a value to a summary: booleans stay, enums become their name,
        /// collections tell whether they hold items, any other value is reported as set.
        /// </summary>
        public static object SummarizeValue(object value)
        {
            // Null becomes false so that "not set" and "empty" read the same as a collection with
            // no items.
            if (value == null) return false;
            if (value is bool) return value;
            if (value is Enum enumValue) return enumValue.ToString();
            if (value is Array array) return array.Length > 0;
            if (value is IDictionary dictionary) return dictionary.Count > 0;
            // Only the first element is requested, so lazy sequences are not fully enumerated; the
            // enumerator is not disposed.
            if (value is IEnumerable enumerable) return enumerable.GetEnumerator().MoveNext();
            return true;
        }

        /// <summary>
        /// Reads the summarized values of the serializable properties of an object.
        /// </summary>
        public static Dictionary<string, object> GetPropertyValues(Type type, object value, string name = null)
        {
            var result = new Dictionary<string, object>();
            if (value != null)
            {
                try
                {
                    foreach (var property in type.GetProperties())
                    {
                        if (ShouldIncludeProperty(property))
                        {
                            var propertyName = GetPropertyName(property);
                            var propertyValue = GetPropertyValue(property, value);
                            result[propertyName] = propertyValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading properties, including one thrown by a getter,
                    // discards the partial result and records the object as simply present under
                    // its parameter name, or the type name if none was given.
                    EvtaLiaware.Logger.Log("[Usage] Could not read properties of " + type.FullName + ": " + ex.Message + ".", ConsoleColor.Yellow);
                    result = new Dictionary<string, object>();
                    result[name ?? type.Name] = true;
                }
            }
            return result;
        }

        #endregion
        #region private methods

        private static string GetMethodKey(MethodBase method) => method.DeclaringType.FullName + "." + method.Name;

        private static void AddFlattenedProperties(Type type, object value, Dictionary<string, object> target, string name)
        {
            var properties = GetPropertyValues(type, value, name);
            foreach (var kvp in properties)
            {
                target[kvp.Key] = kvp.Value;
            }
        }

        private static bool ShouldIncludeProperty(PropertyInfo property)
        {
            // A property is skipped if either serializer's ignore attribute is present, so the
            // reported names follow what the JSON contracts expose.
            if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
                return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
            return false;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            var textJsonName = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            var newtonsoftName = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, which wins over the CLR
            // name.
            return textJsonName?.Name ?? newtonsoftName?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object value)
        {
            if (value == null)
                return false;
            return SummarizeValue(property.GetValue(value));
        }

        /// <summary>
        /// Saves the accumulated per-method usage statistics as a summary and clears them.
        /// </summary>
        private void FlushUsageStats()
        {
            // This count is read outside the lock; a call logged concurrently may be left for the
            // next flush.
            if (_usageStats.Count == 0) return;

            try
            {
                UsageSummary summary;
                lock (_statsLock)
                {
                    // Stats are copied and cleared under the lock, while the slower save runs
                    // outside it so logging is not blocked by storage.
                    summary = new UsageSummary(appId, _applicationInfo?.Name, _usageStats.Values.Where(s => s.CallCount > 0).ToList());
                    _usageStats.Clear();
                }

                // Saving to the pending store before sending means counts survive a failed upload
                // or a process exit and are retried by SendPendingSummariesAsync.
                summary.Save();
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log("[Usage] Error while saving usage summary: " + ex.Message + ".", ConsoleColor.Yellow);
            }
        }

        /// <summary>
        /// Uploads all saved summaries and deletes the ones that were accepted.
        /// </summary>
        private async Task SendPendingSummariesAsync()
        {
            List<UsageSummary> pendingSummaries = PendingStore<UsageSummary>.LoadAll();
            if (pendingSummaries.Count == 0)
                return;

            EvtaLiaware.Logger.Log("[Usage] Sending pending usage summaries.", ConsoleColor.Yellow);

            // Summaries without methods are neither sent nor deleted here, so they stay in the
            // store.
            foreach (var summary in pendingSummaries.Where(s => s.Methods != null))
            {
                if (await SendStatsToServerAsync(summary).ConfigureAwait(false))
                    summary.Delete();
            }
        }

        /// <summary>
        /// Send statistics to telemetry endpoint as HTTP POST
        /// </summary>
        private async Task<bool> SendStatsToServerAsync(UsageSummary summary)
        {
            if (summary.Methods == null)
            {
                EvtaLiaware.Logger.Log("[Usage] Usage summary holds no methods.", ConsoleColor.Yellow);
                // Returning true tells the caller the summary can be deleted, since there is
                // nothing to send.
                return true;
            }

            try
            {
                var json = JsonHelper<MethodUsageStat>.Serialize(summary.Methods, false);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                // The environment variable is read on every send, so changing it takes effect
                // without restarting the logger.
                var endpoint = Environment.GetEnvironmentVariable(FunnelEndpointEnvKey) ?? FunnelEndpointDefault;

                var response = await SharedHttpClient.PostAsync(endpoint, content).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log("[Usage] Usage summary was not accepted by the server.", ConsoleColor.Yellow);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Keep the endpoint out of the logged message
                var message = SensitiveDataRedactor.Redact(ex.Message, new Dictionary<string, string>
                {
                    { FunnelEndpointDefault, "[endpoint]" },
                });
                EvtaLiaware.Logger.Log("[Usage] Error during server upload: " + message + ".", ConsoleColor.Yellow);
                return false;
            }
        }

        private void StartSummarySendTimer()
        {
            if (_summarySendTimer == null)
            {
                // The first send happens one full interval after start; Initialize separately
                // triggers an immediate send of leftovers.
                _summarySendTimer = new System.Threading.Timer(LogUsageServerCallback, null,
                    _summarySendIntervalMs, _summarySendIntervalMs);
            }
        }

        private void StartSummaryTimer()
        {
            if (_summaryTimer == null)
            {
                _summaryTimer = new System.Threading.Timer(LogUsageSummaryCallback, null,
                    _summaryIntervalMs, _summaryIntervalMs);
            }
        }

        // Timer callback
        private void LogUsageSummaryCallback(object state) => FlushUsageStats();
        /// <summary>
        /// The returned task is discarded; exceptions from LoadAll or Delete would be unobserved
        /// rather than logged.
        /// </summary>
        private void LogUsageServerCallback(object state) => SendPendingSummariesAsync();
        #endregion
        #region Cleanup
        public void Dispose()
        {
            Cleanup();
        }

        public void Cleanup()
        {
            if (_summarySendTimer != null)
            {
                // Timers are stopped before the final flush so a callback does not flush or send
                // while stats are being saved.
                _summarySendTimer.Dispose();
                _summarySendTimer = null;
            }

            if (_summaryTimer != null)
            {
                _summaryTimer.Dispose();
                _summaryTimer = null;
            }

            // Save any accumulated stats before shutdown.
            FlushUsageStats();
        }
        #endregion
    }

}
