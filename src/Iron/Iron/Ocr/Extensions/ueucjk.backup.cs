/*
 * Counts calls to instrumented methods and ships the counts over HTTP. Track turns a method and
 * its arguments into a string key and either adds an entry or raises that entry's oxgnjb counter,
 * all under syncRoot. A flush timer moves the current entries into a ueucjm batch and clears them.
 * A second timer resends the batches that ueuckz<ueucjm>.cwyodi returns, posting each as JSON.
 * Initialize must run first, since Track ignores calls while mergeTimer is null; Stop or Dispose
 * ends the timers and does a last flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    internal partial class TelemetryCollector : IDisposable
    {
        private readonly object syncRoot = new();
        /// <summary>
        /// Keyed by GetUniqueKey, so the same method called with different argument summaries gets
        /// separate entries.
        /// </summary>
        private readonly Dictionary<string, ueuckv> entries = new();
        public string HostAssemblyName
        {
            get 
            { 
                return currentHostAssemblyName; 
            }
            set
            {
                // Entries already being collected are given the new name, so the next flush does
                // not mix names.
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                        entry.sutmgm = value;
                }
                currentHostAssemblyName = value;
            }
        }
        public ueubza VersionBeingUsed
        {
            get 
            { 
                return currentVersion; 
            }
            set 
            {
                lock (syncRoot)
                {
                    foreach (var entry in entries.Values)
                    {
                        // A null version gives an empty oxgniy and an empty cvrcmt; otherwise
                        // cvrcmt is the version that AssemblyName reads from odfkmo.FullName, or
                        // empty when it has none.
                        entry.oxgniy = value?.odfkmq ?? "";

                        entry.cvrcmt = value is not null ? new AssemblyName(value.odfkmo.FullName ?? "").Version?.ToString() ?? "" : "";
                    }
                        
                }
                currentVersion = value;
            }
        }


        private int mergeIntervalMs = ueuctc.gpdtll(1102);
        private int flushIntervalMs = ueuctc.gpdtll(1103);

        public TimeSpan SendTimeout
        {
            get 
            { 
                return sendTimeout; 
            }
            set
            {
                EvtaLiaware.Logger.Log($"Set SendTimeout to: {value.Seconds}s", ConsoleColor.DarkYellow);
                sendTimeout = value;
            }
        }
        private TimeSpan sendTimeout = TimeSpan.FromSeconds(ueuctc.gpdtlo(30));

        public decimal FlushPassInterval
        {
            get 
            { 
                // The getter divides by the same ueuctc.gpdtll(1101) value the setter multiplies
                // by, so a value set here reads back the same unless the int cast truncated it.
                return flushIntervalMs / (decimal)ueuctc.gpdtll(1101); 
            }
            set
            {
                EvtaLiaware.Logger.Log($"Set FlushPassInterval to: {value}", ConsoleColor.DarkYellow);
                // The (int) cast truncates any fraction. If the timer is already running, Change
                // reschedules it at once; otherwise StartFlushTimer picks up the new value later.
                flushIntervalMs = (int)(value * ueuctc.gpdtll(1101));
                flushTimer?.Change(flushIntervalMs, flushIntervalMs);
            }
        }
        public decimal MergeInterval
        {
            get 
            { 
                return mergeIntervalMs / (decimal)ueuctc.gpdtll(1101); 
            }
            set
            {
                EvtaLiaware.Logger.Log($"Set MergeInterval to: {value}", ConsoleColor.DarkYellow);
                // Works like FlushPassInterval, but for the timer that resends pending batches.
                mergeIntervalMs = (int)(value * ueuctc.gpdtll(1101));
                mergeTimer?.Change(mergeIntervalMs, mergeIntervalMs);
            }
        }

        static TelemetryCollector()
        {
            // extraFields is static, so every instance shares it and any fields added through
            // ExtraFields.
            extraFields = new[] { ueuctb.gpdtli(54501) };
            EndpointVariable = "IRONOCR_TELEMETRY_ENDPOINT";
            DefaultEndpoint = ueuctb.gpdtli(54511);
        }
        public string ExtraFields
        {
            set
            {
                // Only letters, digits, commas and whitespace are accepted. Entries are trimmed,
                // empty ones are dropped, and the rest are merged into the existing set without
                // duplicates. For example, "a, b,,a" adds a and b once each. The HashSet does not
                // keep the original order.
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("No fields specified for telemetry");
                
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                    throw new ArgumentException("Custom fields can be comma separated columns and the characters can only be letters or numbers");
                
                var fields = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                  .Select(field => field.Trim());

                var mergedFields = new HashSet<string>(extraFields ?? Array.Empty<string>());
                foreach (var field in fields)
                    mergedFields.Add(field);

                extraFields = mergedFields.ToArray();
            }
        }
        public void Initialize(
            string assemblyName,  ueubza version)
        {
            // Name and version are set before any tracking, so entries created by Track carry
            // them.
            HostAssemblyName = assemblyName;
            VersionBeingUsed = version;
            EvtaLiaware.Logger.Log(ueuctb.gpdtli(56671) + (version?.odfkmq) + ((ueuctb.gpdtli(56784))) + string.Format(ueuctb.gpdtli(56940), (FlushPassInterval)) + string.Format(ueuctb.gpdtli(56897), MergeInterval) + string.Format(ueuctb.gpdtli(57072), SendTimeout.Seconds) + ueuctb.gpdtli(57164), ConsoleColor.DarkYellow);
            // Not awaited, so pending batches from earlier runs are resent in the background while
            // the timers start. The merge timer starts last, and Track records nothing until it
            // exists.
            SendPendingBatchesAsync();
            StartFlushTimer();
            StartMergeTimer();
        }
        public void Stop()
        {
            // Nulling mergeTimer makes Track ignore later calls. The final Flush still sends
            // whatever was counted before Stop.
            if (mergeTimer != null)
            {
                mergeTimer.Dispose();
                mergeTimer = null;
            }
            if (flushTimer != null)
            {
                flushTimer.Dispose();
                flushTimer = null;
            }
            Flush();
        }
        public void Track(
             MethodBase method, params object[] methodArguments)
        {
            // Calls made before Initialize or after Stop are dropped.
            if (mergeTimer == null)
                return;

            var key = GetMethodKey(method);
            var args = GetArguments(method, methodArguments);
            var uniqueKey = GetUniqueKey(key, args);

            lock (syncRoot)
            {
                // A repeat key only raises that entry's oxgnjb count. A new key creates an entry
                // from the current name, version and argument summaries.
                if (entries.TryGetValue(uniqueKey, out var entry))
                {
                    entry.oxgnjb += 1;
                    return;
                }
                entries.Add(uniqueKey, new(HostAssemblyName!, 
                                          key, 
                                          VersionBeingUsed, 
                                          args));
            }
        }

        public string GetUniqueKey(
            string methodKey, Dictionary<string, object>? arguments)
        {
            // With no arguments the key is just the method key, for example "Ns.Reader.Read".
            if (arguments is null || arguments.Count == 0)
                return methodKey;

            // Values here are usually summaries already, so they are summarized a second time: a
            // bool passes through unchanged, while a string such as an enum name becomes true
            // because it is a non-empty enumerable.
            var argsString = string.Join(ueuctb.gpdtli(53485), arguments.Select(kvp => $"\"{kvp.Key}\":{ToSummaryValue(kvp.Value)}"));
            return methodKey + ueuctb.gpdtli(53485) + argsString;
        }


        public int GetCount(
            string methodKey, Dictionary<string, object>? arguments = null)
        {
            // Builds the key the same way Track does, so the arguments must match the summarized
            // ones. Returns 0 when no entry exists.
            var uniqueKey = GetUniqueKey(methodKey, arguments);
            lock (syncRoot)
                return entries.TryGetValue(uniqueKey, out var entry) ? entry.oxgnjb : 0;
        }
        public void Dispose()
        {
            Stop();
        }

        private void StartMergeTimer()
        {
            // The null check means a second Initialize does not create a second timer.
            if (mergeTimer == null)
                mergeTimer = new Timer(OnMergeTimer, null, mergeIntervalMs, mergeIntervalMs);
        }
        private void StartFlushTimer()
        {
            if (flushTimer == null)
                flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
        }

        private static string GetMethodKey(
            MethodBase method)
        {
            // The method must have a declaring type; the key is its full name, a dot, and the
            // method name.
            var clss = method.DeclaringType!.FullName;
            var name = method.Name;
            return $"{clss}.{name}";
        }

        public Dictionary<string, object> GetArguments(     
            MethodBase method, params object[] methodArguments)
        {
            var args = new Dictionary<string, object>();

            var parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i += 1)
            {
                var parameter = parameters[i];

                var parameterName = parameter.Name;
                var parameterType = parameter.ParameterType;
                // When the arguments array is missing or shorter than the parameter list, the
                // missing values are treated as null. Null parameters are left out of the result.
                var parameterValue = methodArguments is null || i >= methodArguments.Length ? null : methodArguments[i];

                if (parameterValue is not null)
                {                    
                    // When tmwpay accepts the parameter type, the object's properties are added to
                    // the same dictionary as separate entries, so a property can overwrite a
                    // parameter of the same name.
                    if (tmwpay(parameterType))
                        AddProperties(parameterType, parameterValue, args, parameterName!);
                    else
                        args[parameterName!] = ToSummaryValue(parameterValue);
                }                
            }
            return args;
        }

        private static void AddProperties(Type type, object value, Dictionary<string, object> target, string fallbackName)
        {
            var props = GetPropertySummaries(type, value, fallbackName);
            foreach (var kvp in props)
                target[kvp.Key] = kvp.Value;
        }

        public static object ToSummaryValue(
            object value)
        {
            // Reduces a value to something small to send. For example: null gives false, an empty
            // array gives false, { 1 } gives true, an enum gives its name, and 5 gives true. An
            // enumerable is checked by trying to get its first item.
            if (value is null)
                return false;
            else if (value is bool b)
                return value;
            else if (value is Enum)
                return value.ToString()!;
            else if (value is Array arr)
                return arr.Length > 0;
            else if (value is System.Collections.IDictionary dict)
                return dict.Count > 0;
            else if (value is System.Collections.IEnumerable ienum)
                return ienum.GetEnumerator().MoveNext();
            else
                return true;
        }
        public static Dictionary<string, object> GetPropertySummaries(
            Type type, object? value, string? fallbackName = null)
        {
            var info = new Dictionary<string, object>();
            if (value is not null)
            {
                try
                {
                    // Reads public properties and skips any marked JsonIgnore by either
                    // System.Text.Json or Newtonsoft. The key is taken from JsonPropertyName
                    // first, then Newtonsoft's PropertyName, then the property's own name.
                    var props = type.GetProperties();
                    for (int i = 0; i < props.Length; i += 1)
                    {
                        var prop = props[i];
                        if (IsIncluded(prop))
                        {
                            var name = GetPropertyName(prop);
                            var propertyValue = GetPropertyValue(prop, value);

                            info[name] = propertyValue!;
                        }
                    }
                }
                catch (Exception ex)
                {
                    EvtaLiaware.Logger.Log($"Failed to serialize configuration of {type.FullName}: {ex.Message}", ConsoleColor.DarkYellow);
                    // Any failure, such as a getter throwing, replaces the whole result with one
                    // entry, fallbackName (or the type name) mapped to true.
                    info = new Dictionary<string, object>()
                    {
                        [fallbackName ?? type.Name] = true
                    };
                }
            }
            return info;
        }

        private static bool IsIncluded(
            PropertyInfo property)
        {
            return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() is null &&
                   property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() is null;
        }

        private static string GetPropertyName(
            PropertyInfo property)
        {
            var jsonProperty = property.GetCustomAttribute<System.Text.Json.Serialization.JsonPropertyNameAttribute>();
            var jsonNetProperty = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            return jsonProperty?.Name ?? jsonNetProperty?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(
             PropertyInfo property, object owner)
        {
            // Returns false for a missing owner, matching how ToSummaryValue treats null.
            if (owner is null)            
                return false;
            
            return ToSummaryValue(property.GetValue(owner));
            
        }

        private void OnFlushTimer(
            object? state)
        {
            EvtaLiaware.Logger.Log(ueuctb.gpdtli(54070), ConsoleColor.DarkYellow);            
            Flush();
        }
        
        private void OnMergeTimer(
            object? state) => SendPendingBatchesAsync();

        private void Flush()
        {
            EvtaLiaware.Logger.Log(ueuctb.gpdtli(54249), ConsoleColor.DarkYellow);
            if (entries.Count == 0)
                return;
            try
            {
                ueucjm batch;
                lock (syncRoot)
                {
                    // The batch is built and the entries cleared in one lock, so a concurrent
                    // Track call is counted either in this batch or the next, never lost between
                    // the two steps. Entries whose oxgnjb is 0 or less are left out. cwyodl then
                    // runs outside the lock.
                    batch = new ueucjm(HostAssemblyName!, currentVersion?.odfkmq, entries.Values.Where(_ => _?.oxgnjb > 0).ToList());
                    entries.Clear();
                }
                batch.cwyodl();
                EvtaLiaware.Logger.Log($"{ueuctb.gpdtli(54178)}{batch.fwtpez}{ueuctb.gpdtli(54149)}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"{ueuctb.gpdtli(54151)}{ex.Message}{ueuctb.gpdtli(54149)}", ConsoleColor.DarkYellow);
            }
        }
        private async Task SendPendingBatchesAsync()
        {
            EvtaLiaware.Logger.Log(ueuctb.gpdtli(54400), ConsoleColor.DarkYellow);
            // Batches with no prmetl are skipped. cwyods is called only on batches whose send
            // returned true, so a failed batch stays pending for the next merge tick.
            var batches = ueuckz<ueucjm>.cwyodi();
            if (batches.Count == 0)
                return;
            foreach (var batch in batches.Where(_ => _?.prmetl != null))
            {
                if (await SendBatchAsync(batch).ConfigureAwait(false))
                    batch.cwyods();
            }
        }

        private async Task<bool> SendBatchAsync(
            ueucjm batch)
        {
            try
            {
                EvtaLiaware.Logger.Log(ueuctb.gpdtli(54652) + batch.fwtpez + ueuctb.gpdtli(54595), ConsoleColor.DarkYellow);

                if (batch.prmetl is null)
                {
                    EvtaLiaware.Logger.Log(ueuctb.gpdtli(54573), ConsoleColor.DarkYellow);
                    return true;
                }                

                // A new HttpClient is created for each batch and uses SendTimeout. The
                // IRONOCR_TELEMETRY_ENDPOINT environment variable, when set, overrides
                // DefaultEndpoint.
                var tojson = ueucku<ueuckv>.qireaj(batch.prmetl, false);
                using var client = new HttpClient();
                client.Timeout = SendTimeout;
                var content = new StringContent(tojson, Encoding.UTF8, ueuctb.gpdtli(54559));

                var url = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
                var response = await client.PostAsync(url, content).ConfigureAwait(false);

                EvtaLiaware.Logger.Log(ueuctb.gpdtli(54760) + string.Format(ueuctb.gpdtli(54676), response.StatusCode), ConsoleColor.DarkYellow);

                // Any non-success status returns false, so the batch is tried again later.
                if (!response.IsSuccessStatusCode)
                {
                    EvtaLiaware.Logger.Log(ueuctb.gpdtli(54674), ConsoleColor.DarkYellow);
                    return false;
                }

                EvtaLiaware.Logger.Log(ueuctb.gpdtli(54862), ConsoleColor.DarkYellow);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including timeouts, are not rethrown. The message is passed through
                // ueuckb.pbwhgs, together with a map keyed by DefaultEndpoint, before it is
                // logged, and false is returned.
                var message = ueuckb.pbwhgs(ex.Message, new() { { DefaultEndpoint, ueuctb.gpdtli(54840) } });
                EvtaLiaware.Logger.Log(ueuctb.gpdtli(54805) + message + ueuctb.gpdtli(54944), ConsoleColor.DarkYellow);
                return false;
            }
        }

        private static readonly string EndpointVariable;
        private static readonly string DefaultEndpoint;
        private Timer? mergeTimer;
        private Timer? flushTimer;
        /// <summary>
        /// Stays null until Initialize sets HostAssemblyName.
        /// </summary>
        private string currentHostAssemblyName = null!;
        private ueubza currentVersion = null!;
        private static string[] extraFields;
    }
}
