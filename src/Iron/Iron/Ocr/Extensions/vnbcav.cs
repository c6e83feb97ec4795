/*
 * Counts method calls, keyed by method name plus a summary of the arguments, and moves those
 * counts out in batches on two timers. Track builds a key from GetMethodName,
 * GetMetricCombinations and GetMetricKey, then under syncRoot either increments the matching entry
 * or adds a new one. Each flush-timer tick moves the non-zero entries into a vnbcax, clears the
 * dictionary and calls rfomca on that object. Each send-timer tick loads batches through
 * vnbccm<vnbcax>.rfombx, POSTs each one as JSON, and calls rfomch on the ones that were sent.
 * Initialize must run before Track records anything, and Stop or Dispose ends recording with one
 * last Flush.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace Iron.Ocr.Extensions {
    internal partial class vnbcav :IDisposable
    {
        /// <summary>
        /// Guards metrics and the per-entry name and product fields; Track, GetCount, Flush and
        /// both property setters lock on it.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by GetMetricKey output, so there is one entry for each combination of method name
        /// and argument summary.
        /// </summary>
        private readonly Dictionary<string, vnbcci> metrics = new Dictionary<string, vnbcci>();
        /// <summary>
        /// Non-null only from StartSendTimer until Stop, and Track reads it as the flag for whether
        /// recording is on.
        /// </summary>
        private Timer? sendTimer;
        private Timer? flushTimer;
        /// <summary>
        /// The period is in seconds and is converted when passed to the timer. SendIntervalMinutes reports it divided
        /// by 60, so 60 * 30 = 1800 reads back as 30.
        /// </summary>
        private int sendInterval = 60 * 30;
        /// <summary>
        /// Also in seconds, so 3600 reads back as 60 through FlushIntervalMinutes.
        /// </summary>
        private int flushInterval = 60 * 60;
        /// <summary>
        /// Set as the Timeout of each HttpClient that SendAsync creates.
        /// </summary>
        private TimeSpan requestTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// When this environment variable is set, SendAsync posts to its value instead of
        /// DefaultTelemetryUrl.
        /// </summary>
        private static readonly string TelemetryUrlVariableName = "EVTALIAWAREHQ_TELEMETRY_URL";
        private static readonly string DefaultTelemetryUrl = "https://hq.evtaliaware.ai/api/telemetry/metric";
        private string projectName;
        private vnbbql? product;
        /// <summary>
        /// Static, so all instances share it; the static constructor seeds it and the BannedMethods
        /// setter extends it.
        /// </summary>
        private static string[] bannedMethods;
        public string ProjectName {
            get
            {
                return projectName;
            }
            // Rewrites uluoij on every existing entry, so entries created before the change carry
            // the new name; the field itself is set after the lock is released.
            set
            {
                object obj = syncRoot;
                lock (obj)
                {
                    foreach (var item in metrics.Values)
                    {
                        item.uluoij = value;
                    }
                }
                projectName = value;
            }
        }
        public vnbbql? Product {
            get
            {
                return product;
            }
            // Copies tfvcge into qrgdxb and the version parsed from tfvcgc.FullName into osvssp on
            // every existing entry; a null product gives empty strings for both.
            set
            {
                object obj = syncRoot;
                lock (obj)
                {
                    foreach (var item in metrics.Values)
                    {
                        item.qrgdxb = value?.tfvcge ?? "";
                        // If the parsed name has no version, Version is null and the trailing ??
                        // turns it into an empty string.
                        item.osvssp = ((value != null) ? new AssemblyName(value.tfvcgc.FullName ?? "").Version?.ToString() : "") ?? "";
                    }
                }
                product = value;
            }
        }
        public TimeSpan RequestTimeout {
            get
            {
                return requestTimeout;
            }
            set
            {
                requestTimeout = value;
            }
        }
        public decimal FlushIntervalMinutes {
            get
            {
                return (decimal)flushInterval / 60m;
            }
            // Fractional minutes are truncated to whole seconds, so 1.5 becomes 90 and 0.01
            // becomes 0; a running timer is rescheduled, and its next tick comes a full interval
            // from now.
            set
            {
                flushInterval = (int)(value * 60m);
                if (flushTimer != null)
                {
                    flushTimer.Change(TimeSpan.FromSeconds(flushInterval), TimeSpan.FromSeconds(flushInterval));
                }
            }
        }
        public decimal SendIntervalMinutes {
            get
            {
                return (decimal)sendInterval / 60m;
            }
            // Same conversion and rescheduling as FlushIntervalMinutes, applied to the send timer.
            set
            {
                sendInterval = (int)(value * 60m);
                if (sendTimer != null)
                {
                    sendTimer.Change(TimeSpan.FromSeconds(sendInterval), TimeSpan.FromSeconds(sendInterval));
                }
            }
        }
        /// <summary>
        /// Adds banned methods from a comma separated list of method names.
        /// </summary>
        public string BannedMethods {
            // Merges instead of replacing: names are split on commas, trimmed and unioned with the
            // current array through a HashSet, so duplicates collapse and earlier names are kept.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("Banned methods value cannot be null or empty.");
                }
                // Any character other than a letter, digit, comma or whitespace throws, so
                // "Read,Write" passes and "Read;Write" does not.
                if (value.Any((char character) => !char.IsLetterOrDigit(character) && character != ',' && !char.IsWhiteSpace(character)))
                {
                    throw new ArgumentException("Banned methods value must contain at least one character that is not a letter, digit, comma, or whitespace.");
                }
                // RemoveEmptyEntries drops the gap in ",,", but a whitespace-only entry such as "
                // " survives the split and trims to an empty string.
                IEnumerable<string> enumerable = from name in value.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    select name.Trim();
                IEnumerable<string> collection = enumerable;
                string[] array = bannedMethods;
                if (array == null)
                {
                    array = Array.Empty<string>();
                }
                HashSet<string> hashSet = new HashSet<string>(array);
                foreach (string item2 in collection)
                {
                    hashSet.Add(item2);
                }
                bannedMethods = hashSet.ToArray();
            }
        }
        /// <summary>
        /// Seeds the shared list with a single name before any instance exists.
        /// </summary>
        static vnbcav()
        {
            string[] array = new string[1] { "evtaliaware" };
            vnbcav.bannedMethods = array;
        }
        /// <summary>
        /// Name and product are set first so that new entries carry them. SendEnqueuedAsync is
        /// started without being awaited, so Initialize returns before stored batches are posted.
        /// Both Start methods check for null, so calling Initialize again keeps the running timers.
        /// </summary>
        public void Initialize(string name, vnbbql? productInfo)
        {
            ProjectName = name;
            Product = productInfo;
            SendEnqueuedAsync();
            StartFlushTimer();
            StartSendTimer();
        }
        /// <summary>
        /// Timers are disposed and nulled first, so Track stops recording before Flush runs; a
        /// second call finds both timers null and only runs Flush.
        /// </summary>
        public void Stop()
        {
            if (sendTimer != null)
            {
                sendTimer.Dispose();
                sendTimer = null;
            }
            if (flushTimer != null)
            {
                flushTimer.Dispose();
                flushTimer = null;
            }
            Flush();
        }
        /// <summary>
        /// The key is built by reflection outside the lock; only the lookup, increment or add runs
        /// under syncRoot. A new entry takes the current ProjectName and Product.
        /// </summary>
        public void Track(MethodBase method, params object[] arguments)
        {
            // Calls made before Initialize or after Stop are dropped.
            if (sendTimer == null)
            {
                return;
            }
            string text = GetMethodName(method);
            Dictionary<string, object> dictionary = GetMetricCombinations(method, arguments);
            string text2 = GetMetricKey(text, dictionary);
            object obj = syncRoot;
            lock (obj)
            {
                if (metrics.TryGetValue(text2, out var value))
                {
                    value.qrgdxe++;
                    return;
                }
                metrics.Add(text2, new vnbcci(ProjectName, text, Product, dictionary));
            }
        }
        /// <summary>
        /// Joins "name: value" pairs with " - " after the method name, in the dictionary's
        /// enumeration order. Values go through ToMetricValue again, so {x: true, mode: "Fast"} on
        /// "A.B" gives "A.B - x: True - mode: True", because an enum name stored as a string counts
        /// as a non-empty enumerable.
        /// </summary>
        public string GetMetricKey(string methodName, Dictionary<string, object>? parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return methodName;
            }
            string separator = " - ";
            Dictionary<string, object> values = parameters;
            string text = string.Join(separator, values.Select((KeyValuePair<string, object> entry) => $"{entry.Key}: {vnbcav.ToMetricValue(entry.Value)}"));
            return methodName + " - " + text;
        }
        /// <summary>
        /// Gets how many times a method has been called with the specified parameters.
        /// </summary>
        /// <param name="methodName">Final name of the method.</param>
        /// <param name="parameters">The specific parameters.</param>
        public int GetCount(string methodName, Dictionary<string, object>? parameters = null)
        {
            // With null or empty parameters this looks up the bare method name, which matches only
            // calls that had no non-null arguments; an unknown key gives 0.
            string text = GetMetricKey(methodName, parameters);
            object obj = syncRoot;
            lock (obj)
            {
                return (metrics.TryGetValue(text, out var value) ? value.qrgdxe : 0);
            }
        }
        public void Dispose()
        {
            Stop();
        }
        /// <summary>
        /// Both timers first fire after one full interval, not at once.
        /// </summary>
        private void StartSendTimer()
        {
            if (sendTimer == null)
            {
                sendTimer = new Timer(OnSendTimer, null, TimeSpan.FromSeconds(sendInterval), TimeSpan.FromSeconds(sendInterval));
            }
        }
        private void StartFlushTimer()
        {
            if (flushTimer == null)
            {
                flushTimer = new Timer(OnFlushTimer, null, TimeSpan.FromSeconds(flushInterval), TimeSpan.FromSeconds(flushInterval));
            }
        }
        /// <summary>
        /// Produces the type's full name plus the method name, for example "Ns.Type.Run".
        /// </summary>
        private static string GetMethodName(MethodBase method)
        {
            return method.DeclaringType.FullName + "." + method.Name;
        }
        /// <summary>
        /// Gets metric combinations
        /// </summary>
        public Dictionary<string, object> GetMetricCombinations(MethodBase method, params object[] arguments)
        {
            // Arguments are paired with parameters by position, and null or missing arguments are
            // skipped, so they never appear in the key. Parameters whose type passes hrsypq are
            // expanded into one entry per property; the rest become one ToMetricValue summary, so
            // ("a.png", 3) gives {path: true, count: true}.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameterInfo = parameters[i];
                object obj = ((arguments == null || i >= arguments.Length) ? null : arguments[i]);
                if (obj != null)
                {
                    Type parameterType = parameterInfo.ParameterType;
                    string name = parameterInfo.Name;
                    if (hrsypq(parameterType))
                    {
                        AddPropertyMetrics(parameterType, obj, dictionary, name);
                    }
                    else
                    {
                        dictionary[name] = ToMetricValue(obj);
                    }
                }
            }
            return dictionary;
        }
        /// <summary>
        /// Property names are not prefixed, so a later parameter's property overwrites a same-named
        /// key already in target; parameterName is only a fallback key on failure.
        /// </summary>
        private static void AddPropertyMetrics(Type type, object value, Dictionary<string, object> target, string parameterName)
        {
            Dictionary<string, object> dictionary = GetPropertiesMetrics(type, value, parameterName);
            foreach (KeyValuePair<string, object> item in dictionary)
            {
                target[item.Key] = item.Value;
            }
        }
        /// <summary>
        /// Reduces a value to a bool or an enum name. Null gives false, a bool is returned as is,
        /// and an enum gives its name. Arrays, dictionaries and other enumerables give whether they
        /// are non-empty, so "" is false and "x" is true. Anything else, including 0, gives true.
        /// </summary>
        public static object ToMetricValue(object value)
        {
            if (value == null)
            {
                return false;
            }
            if (value is bool)
            {
                return value;
            }
            if (value is Enum enumValue)
            {
                return enumValue.ToString();
            }
            // Array and IDictionary are checked before IEnumerable so that Length or Count is used
            // instead of enumerating.
            if (value is Array array)
            {
                return array.Length > 0;
            }
            if (value is IDictionary dictionary)
            {
                return dictionary.Count > 0;
            }
            if (value is IEnumerable enumerable)
            {
                // Only one MoveNext is made, so a lazy sequence advances at most one element.
                return enumerable.GetEnumerator().MoveNext();
            }
            return true;
        }
        /// <summary>
        /// Reads every public property not marked JsonIgnore, keys it by its JSON name and
        /// summarises it with ToMetricValue. Any exception, such as a throwing getter or an indexer
        /// read without an index, discards the partial result and returns the single entry name (or
        /// type.Name) set to true.
        /// </summary>
        public static Dictionary<string, object> GetPropertiesMetrics(Type type, object? value, string? name = null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (value == null)
            {
                return dictionary;
            }
            try
            {
                PropertyInfo[] properties = type.GetProperties();
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo property = properties[i];
                    if (IsSerializable(property))
                    {
                        string propertyName = GetPropertyName(property);
                        object propertyValue = GetPropertyValue(property, value);
                        dictionary[propertyName] = propertyValue;
                    }
                }
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log("GetPropertiesMetrics failed for type: " + type.FullName + ". Error: " + ex.Message + ". Null value will be sent instead. Please report this to Iron Software.", ConsoleColor.DarkYellow);
                dictionary = new Dictionary<string, object>
                {
                    [name ?? type.Name] = true
                };
            }
            return dictionary;
        }
        private static bool IsSerializable(PropertyInfo property)
        {
            // A property is left out if it has the JsonIgnore attribute from either
            // System.Text.Json or Newtonsoft.
            if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
            {
                return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
            }
            return false;
        }
        private static string GetPropertyName(PropertyInfo property)
        {
            JsonPropertyNameAttribute customAttribute = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            Newtonsoft.Json.JsonPropertyAttribute customAttribute2 = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // The System.Text.Json name wins over Newtonsoft's, which wins over the CLR name; a
            // JsonProperty with no PropertyName falls through.
            return customAttribute?.Name ?? customAttribute2?.PropertyName ?? property.Name;
        }
        private static object GetPropertyValue(PropertyInfo property, object instance)
        {
            if (instance == null)
            {
                return false;
            }
            object value = property.GetValue(instance);
            return ToMetricValue(value);
        }
        private void OnFlushTimer(object? state)
        {
            Flush();
        }
        private void OnSendTimer(object? state)
        {
            SendEnqueuedAsync();
        }
        /// <summary>
        /// The snapshot and the clear happen under the lock, so Track calls made during the
        /// hand-off go into the emptied dictionary, while rfomca runs outside the lock. Failures
        /// are logged and not thrown, because Flush runs on timer threads and from Stop.
        /// </summary>
        private void Flush()
        {
            if (metrics.Count == 0)
            {
                return;
            }
            try
            {
                vnbcax arg;
                lock (syncRoot)
                {
                    // Project and product names are taken from the properties at hand-off time.
                    string currentProjectName = ProjectName;
                    string? productName = Product?.tfvcge;
                    // Entries whose qrgdxe is not positive are left out of the batch, and Clear
                    // drops them as well.
                    IEnumerable<vnbcci> enumerable = from metric in metrics.Values
                        where metric.qrgdxe > 0
                        select metric;
                    arg = new vnbcax(currentProjectName, productName, enumerable.ToList());
                    metrics.Clear();
                }
                arg.rfomca();
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log("Failed to send telemetry metrics: " + ex.Message + ". No exception will be thrown.", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Batches with a null kftjsu are filtered out, and the rest are posted one at a time;
        /// rfomch is called only on batches that SendAsync reports as sent.
        /// </summary>
        private async Task SendEnqueuedAsync()
        {
            List<vnbcax> list = vnbccm<vnbcax>.rfombx();
            if (list.Count == 0)
            {
                return;
            }
            EvtaLiaware.Logger.Log("Sending enqueued telemetry...", ConsoleColor.DarkYellow);
            foreach (vnbcax batch in list.Where((vnbcax entry) => entry.kftjsu != null))
            {
                if (await SendAsync(batch).ConfigureAwait(false))
                {
                    batch.rfomch();
                }
            }
            // Logged after the loop, whatever the result of each post.
            EvtaLiaware.Logger.Log("Sent enqueued telemetry", ConsoleColor.DarkYellow);
        }
        /// <summary>
        /// Each call serialises the batch's entries with vnbcch&lt;vnbcci&gt;.bjdifr and posts them
        /// through a new HttpClient. Success means a 2xx status; any other status, and any
        /// exception including a timeout, gives false instead of throwing.
        /// </summary>
        private async Task<bool> SendAsync(vnbcax batch)
        {
            if (batch.kftjsu == null)
            {
                EvtaLiaware.Logger.Log("No telemetry to send", ConsoleColor.DarkYellow);
                // Reported as sent, so a caller would treat an empty batch as done.
                return true;
            }
            try
            {
                string json = vnbcch<vnbcci>.bjdifr(batch.kftjsu, false);
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = RequestTimeout;
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");
                    // Read on every call, so a change to the variable applies to the next post.
                    string url = Environment.GetEnvironmentVariable(TelemetryUrlVariableName) ?? DefaultTelemetryUrl;
                    HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(url, content).ConfigureAwait(false);
                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        EvtaLiaware.Logger.Log("Failed to send telemetry metrics...", ConsoleColor.DarkYellow);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The message is passed through vnbcbm.btvkbs with a map from DefaultTelemetryUrl
                // to the variable name, and its result is what gets logged.
                string arg = vnbcbm.btvkbs(ex.Message, new Dictionary<string, string>
                {
                    { DefaultTelemetryUrl, "EVTALIAWAREHQ_TELEMETRY_URL" }
                });
                EvtaLiaware.Logger.Log("Failed to send telemetry metrics: " + arg + ". No exception will be thrown.", ConsoleColor.DarkYellow);
                return false;
            }
        }
    }
}
