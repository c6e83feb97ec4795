using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;
namespace Iron.Ocr.Extensions;

/// <summary>
/// Telemetry class that uses timers and async logic to batch usage logs.
/// Combines all logs into one record with multiple keyed actions and their call counts.
/// </summary>
internal partial class oxyivt : IDisposable
{
    private readonly object _syncRoot = new object();
    private readonly Dictionary<string, oxyixg> _pendingLogs = new Dictionary<string, oxyixg>();
    private string _jwtToken;
    private System.Threading.Timer _flushTimer;
    private int _flushIntervalMs = 5000;
    private System.Threading.Timer _debounceTimer;
    private int _debounceIntervalMs = 90000;
    private System.TimeSpan _requestTimeout = System.TimeSpan.FromSeconds(60);
    private oxyilj _license;
    private static readonly string EndpointVariableName = "EVTALIAWARETELEMETRY_ENDPOINT";
    private static readonly string DefaultEndpoint = "https://telemetry.example/logs";
    private static string[] _ignoredJsonKeys = new[] { "\"JWTToken\"" };

    /// <summary>
    /// Gets or sets the JWT token for telemetry authentication
    /// </summary>
    public string wicvef
    {
        get => _jwtToken;
        set
        {
            lock (_syncRoot)
            {
                // Records already pending take the new token too. Records added later take it at
                // creation.
                foreach (oxyixg pendingLog in _pendingLogs.Values)
                {
                    pendingLog.ykqfjj = value;
                }
            }

            _jwtToken = value;
        }
    }

    /// <summary>
    /// Gets or sets the license information for telemetry
    /// </summary>
    public oxyilj wicveg
    {
        get => _license;
        set
        {
            lock (_syncRoot)
            {
                foreach (oxyixg pendingLog in _pendingLogs.Values)
                {
                    // A null license clears both fields to empty strings. Otherwise the version is
                    // read from the assembly full name.
                    pendingLog.ykqfji = value?.xestlm ?? "";
                    pendingLog.ykqfjh = value != null ? (new System.Reflection.AssemblyName(value.xestlk.FullName ?? "").Version?.ToString() ?? "") : "";
                }
            }

            _license = value;
        }
    }

    /// <summary>
    /// Gets or sets the HTTP request timeout
    /// </summary>
    public System.TimeSpan wicveh
    {
        get => _requestTimeout;
        set => _requestTimeout = value;
    }

    /// <summary>
    /// Gets or sets the debounce timeout in seconds
    /// </summary>
    public decimal wicvei
    {
        get => _debounceIntervalMs / 1000m;
        set
        {
            // Seconds become milliseconds, so 1.5 gives 1500. The cast drops fractions below one
            // millisecond and throws OverflowException past int range. Change restarts the
            // countdown, and if no timer exists yet the new value applies when it starts.
            _debounceIntervalMs = (int)(value * 1000m);
            _debounceTimer?.Change(_debounceIntervalMs, _debounceIntervalMs);
        }
    }

    /// <summary>
    /// Gets or sets the flush timeout in seconds
    /// </summary>
    public decimal wicvej
    {
        get => _flushIntervalMs / 1000m;
        set
        {
            _flushIntervalMs = (int)(value * 1000m);
            _flushTimer?.Change(_flushIntervalMs, _flushIntervalMs);
        }
    }

    /// <summary>
    /// Sets the JSON keys to ignore in the telemetry payload
    /// </summary>
    public string wicvek
    {
        set
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("JSON keys to ignore cannot be null or empty");
            }

            // Additional validation to prevent JSON injection
            if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
            {
                throw new ArgumentException("JSON keys can only contain letters, numbers, commas, and whitespace");
            }

            // Keys are split on commas and trimmed. The HashSet drops duplicates. The field is
            // static, so every instance shares the result.
            IEnumerable<string> newKeys = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(key => key.Trim());
            var existingKeys = new HashSet<string>(_ignoredJsonKeys ?? Array.Empty<string>());
            foreach (string key in newKeys)
            {
                existingKeys.Add(key);
            }

            _ignoredJsonKeys = existingKeys.ToArray();
        }
    }

    /// <summary>
    /// Sets the token and license information, sends stored batches and starts the timers
    /// </summary>
    /// <param name="token">The JWT token</param>
    /// <param name="license">The license information</param>
    public void hkskli(string token, oxyilj license)
    {
        wicvef = token;
        wicveg = license;
        _ = SendStoredLogsAsync();
        StartDebounceTimer();
        StartFlushTimer();
    }

    /// <summary>
    /// Stops the timers and flushes pending telemetry data
    /// </summary>
    public void hksklj()
    {
        // Timers go first, and clearing the flush timer makes hksklk ignore calls made during the
        // final flush.
        if (_flushTimer != null)
        {
            _flushTimer.Dispose();
            _flushTimer = null;
        }

        if (_debounceTimer != null)
        {
            _debounceTimer.Dispose();
            _debounceTimer = null;
        }

        FlushPendingLogs();
    }

    /// <summary>
    /// Logs an action to the telemetry system
    /// </summary>
    /// <param name="method">The method information</param>
    /// <param name="arguments">The method arguments</param>
    public void hksklk(MethodBase method, params object[] arguments)
    {
        // Logging does nothing until hkskli has started the flush timer, and again after hksklj
        // has cleared it.
        if (_flushTimer == null)
        {
            return;
        }

        string methodName = GetMethodName(method);
        Dictionary<string, object> methodArguments = hksklq(method, arguments);
        // Calls with the same method and the same argument shape share one record. For example, a
        // non-null path and an empty array give "Ns.Type.Read, path: True, pages: False".
        string key = hkskll(methodName, methodArguments);
        lock (_syncRoot)
        {
            if (_pendingLogs.TryGetValue(key, out oxyixg existingLog))
            {
                // A repeated key only raises the call count. Token, license and arguments stay as
                // they were when the record was first added.
                ++existingLog.wiebse;
                return;
            }

            _pendingLogs.Add(key, new oxyixg(wicvef, methodName, wicveg, methodArguments));
        }
    }

    /// <summary>
    /// Generates a key for a method and its arguments
    /// </summary>
    public string hkskll(string methodName, Dictionary<string, object> arguments)
    {
        if (arguments == null || arguments.Count == 0)
        {
            // With no arguments the key is just the method name, so hksklm called with the default
            // null finds the same record.
            return methodName;
        }

        string joinedArguments = string.Join(
            ", ",
            arguments.Select(kvp => $"{kvp.Key}: {hksklt(kvp.Value)}"));

        return $"{methodName}, {joinedArguments}";
    }

    public int hksklm(string methodName, Dictionary<string, object> arguments = null)
    {
        string key = hkskll(methodName, arguments);
        lock (_syncRoot)
        {
            if (_pendingLogs.TryGetValue(key, out oxyixg pendingLog))
            {
                return pendingLog.wiebse;
            }

            return 0;
        }
    }

    /// <summary>
    /// Disposes the telemetry resources
    /// </summary>
    public void Dispose()
    {
        hksklj();
    }

    /// <summary>
    /// Initializes the flush timer
    /// </summary>
    private void StartFlushTimer()
    {
        if (_flushTimer == null)
        {
            // The first tick comes one full interval after start, not at once.
            _flushTimer = new System.Threading.Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
        }
    }

    /// <summary>
    /// Initializes the debounce timer
    /// </summary>
    private void StartDebounceTimer()
    {
        if (_debounceTimer == null)
        {
            _debounceTimer = new System.Threading.Timer(OnDebounceTimer, null, _debounceIntervalMs, _debounceIntervalMs);
        }
    }

    /// <summary>
    /// Gets the method name for a method info
    /// </summary>
    private static string GetMethodName(MethodBase method)
    {
        return $"{method.DeclaringType.FullName}.{method.Name}";
    }

    /// <summary>
    /// Extracts arguments from a method and its parameters
    /// </summary>
    public Dictionary<string, object> hksklq(MethodBase method, params object[] arguments)
    {
        var result = new Dictionary<string, object>();
        ParameterInfo[] parameters = method.GetParameters();
        for (int index = 0; index < parameters.Length; index++)
        {
            ParameterInfo parameter = parameters[index];
            Type parameterType = parameter.ParameterType;
            string parameterName = parameter.Name;
            // Arguments are matched to parameters by position. Missing or null arguments are left
            // out of the dictionary and the key.
            object value = arguments != null && index < arguments.Length ? arguments[index] : null;
            if (value == null)
            {
                continue;
            }

            if (hksklr(parameterType))
            {
                // For complex objects, extract properties
                AddComplexArgument(parameterType, value, result, parameterName);
            }
            else
            {
                // For simple types, just store the value
                result[parameterName] = hksklt(value);
            }
        }

        return result;
    }

    /// <summary>
    /// Extracts properties from complex objects
    /// </summary>
    private static void AddComplexArgument(Type type, object value, Dictionary<string, object> target, string name)
    {
        Dictionary<string, object> properties = hksklu(type, value, name);
        foreach (KeyValuePair<string, object> property in properties)
        {
            target[property.Key] = property.Value;
        }
    }

    /// <summary>
    /// Processes a value to ensure it can be safely serialized
    /// </summary>
    public static object hksklt(object value)
    {
        if (value == null)
        {
            // Only the shape of a value is kept, never its content. Null gives false, any other
            // plain value gives true, and enums give their name.
            return false;
        }

        if (value is bool)
        {
            return value;
        }

        object result;
        switch (value)
        {
            case Enum enumValue:
                result = enumValue.ToString();
                break;
            case Array array:
                result = array.Length > 0;
                break;
            case System.Collections.IDictionary dictionary:
                result = dictionary.Count > 0;
                break;
            case System.Collections.IEnumerable enumerable:
                // This only checks for a first element. A string counts here, so "" gives false
                // and "abc" gives true.
                result = enumerable.GetEnumerator().MoveNext();
                break;
            default:
                result = true;
                break;
        }

        return result;
    }

    /// <summary>
    /// Serializes an object to a dictionary
    /// </summary>
    public static Dictionary<string, object> hksklu(Type type, object value, string name = null)
    {
        var result = new Dictionary<string, object>();
        if (value == null)
        {
            return result;
        }

        try
        {
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                if (!IsSerializable(property))
                {
                    continue;
                }

                string propertyName = GetJsonPropertyName(property);
                object propertyValue = GetPropertyValue(property, value);
                result[propertyName] = propertyValue;
            }
        }
        catch (Exception ex)
        {
            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:404[66, 66]" + $"[Error serializing {type.FullName}]: {ex.Message}");
            // If reading properties throws, the whole argument shrinks to one true flag under the
            // parameter name, or the type name if none is given.
            result = new Dictionary<string, object>() { [name ?? type.Name] = true };
        }

        return result;
    }

    /// <summary>
    /// Determines if a property should be included during serialization
    /// </summary>
    private static bool IsSerializable(PropertyInfo property)
    {
        // Properties ignored by either System.Text.Json or Newtonsoft.Json are left out.
        return property.GetCustomAttribute<JsonIgnoreAttribute>() == null &&
               property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
    }

    /// <summary>
    /// Gets the JSON property name for a property
    /// </summary>
    private static string GetJsonPropertyName(PropertyInfo property)
    {
        var systemTextJsonName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
        var newtonsoftProperty = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
        // The System.Text.Json name takes priority, then the Newtonsoft.Json name, then the
        // property name.
        return systemTextJsonName?.Name ?? newtonsoftProperty?.PropertyName ?? property.Name;
    }

    /// <summary>
    /// Gets the value of a property, ensuring it can be safely serialized
    /// </summary>
    private static object GetPropertyValue(PropertyInfo property, object owner)
    {
        if (owner == null)
        {
            return false;
        }

        object value = property.GetValue(owner);
        return hksklt(value);
    }

    /// <summary>
    /// Handles the debounce timer callback
    /// </summary>
    private void OnDebounceTimer(object state)
    {
        // The debounce tick moves pending records into a batch. The flush tick sends stored
        // batches, so collecting and sending run on separate intervals.
        FlushPendingLogs();
    }

    /// <summary>
    /// Handles the flush timer callback
    /// </summary>
    private void OnFlushTimer(object state)
    {
        _ = SendStoredLogsAsync();
    }

    /// <summary>
    /// Flushes pending telemetry logs
    /// </summary>
    private void FlushPendingLogs()
    {
        try
        {
            if (_pendingLogs.Count == 0)
            {
                return;
            }

            oxyivv batch;
            lock (_syncRoot)
            {
                batch = new oxyivv(
                    wicvef,
                    wicveg?.xestlm,
                    _pendingLogs.Values.Where(data => data.wiebse > 0).ToList());
                // Clearing in the same lock as the copy keeps a record out of two batches.
                _pendingLogs.Clear();
            }

            batch.oobdpk();
        }
        catch (Exception ex)
        {
            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:509[52, 52]" + $"Error flushing telemetry logs: {ex.Message}");
        }
    }

    /// <summary>
    /// Sends the stored telemetry batches asynchronously
    /// </summary>
    private async System.Threading.Tasks.Task SendStoredLogsAsync()
    {
        List<oxyivv> storedLogs = oxyixk<oxyivv>.oobdph();
        if (storedLogs.Count > 0)
        {
            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:538[12, 12]" + "[Async Flush] Beginning to handle pending telemetry batches");
            foreach (oxyivv batch in storedLogs.Where(stored => stored.vjwnkh != null))
            {
                // Batches are posted one at a time. oobdpr runs only after a successful post.
                bool sent = await SendLogsAsync(batch).ConfigureAwait(false);
                if (sent)
                {
                    batch.oobdpr();
                }
            }

            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:551[12, 12]" + "[Async Flush] Completed pending telemetry batches");
        }
    }

    /// <summary>
    /// Sends telemetry logs asynchronously
    /// </summary>
    private async System.Threading.Tasks.Task<bool> SendLogsAsync(oxyivv batch)
    {
        if (batch.vjwnkh == null)
        {
            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:565[13, 13]" + $"Nothing to flush, skipping send()");
            // An empty batch counts as sent.
            return true;
        }

        try
        {
            string json = oxyixf<oxyixg>.njlhln(batch.vjwnkh, false);
            // The timeout is read on every send, so a changed wicveh applies to the next request.
            using var client = new System.Net.Http.HttpClient { Timeout = wicveh };
            var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
            // The environment variable overrides the default endpoint. It is read on every send,
            // so a change needs no restart.
            string endpoint = Environment.GetEnvironmentVariable(EndpointVariableName) ?? DefaultEndpoint;
            System.Net.Http.HttpResponseMessage response = await client.PostAsync(endpoint, content).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:585[16, 16]" + "Failed to send telemetry logs");
                return false;
            }
            else
            {
                return true;
            }
        }
        catch (Exception ex)
        {
            // The default endpoint string is replaced in the exception text before it is logged.
            string message = oxyiwk.lqehpf(ex.Message, new Dictionary<string, string> { [DefaultEndpoint] = "[ENDPOINT REDACTED]" });
            EvtaLiaware.Logger.Log("Shared/Iron.Ocr.Extensions/Telemetry.cs:591[16, 16]" + $"Error sending telemetry logs: {message}");
            return false;
        }
    }
}
