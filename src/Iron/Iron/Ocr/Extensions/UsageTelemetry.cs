/*
 * Counts calls to instrumented methods in memory and periodically hands them off as batches for
 * upload over HTTP. Track turns a method and its arguments into a key from the method name plus a
 * summary of each argument, and increments a counter per key in the shared events dictionary under
 * syncRoot. One timer calls Flush, which moves the counted entries into an ngymle batch and clears
 * the dictionary. The other timer calls SendStoredAsync, which loads pending batches and posts
 * each one. Start must run before Track records anything, and Stop ends tracking and does a final
 * Flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using EvtaLiaware;
using System.Threading;
using System.Collections;
using Newtonsoft.Json;
using System.Threading.Tasks;
using JsonSerializer = System.Text.Json.JsonSerializer;
using System.Text.Json.Serialization;


namespace Iron.Ocr.Extensions
{
    internal partial class UsageTelemetry : IDisposable
    {
        private readonly object syncRoot = new object();
        /// <summary>
        /// Pending counters keyed by BuildKey output; every read and write except the early count
        /// check in Flush happens under syncRoot, since timer callbacks run on thread-pool threads
        /// while Track runs on callers' threads.
        /// </summary>
        private readonly Dictionary<string, ngymmn> events = new Dictionary<string, ngymmn>();
        /// <summary>
        /// Timer periods are held in milliseconds and exposed in seconds by the SendIntervalSeconds
        /// and FlushIntervalSeconds properties.
        /// </summary>
        private int sendIntervalMs = ngymuu.arjjoa(1102);
        private int flushIntervalMs = ngymuu.arjjoa(1103);
        private TimeSpan requestTimeout = TimeSpan.FromSeconds(ngymuu.arjjod(30));
        /// <summary>
        /// Name of an environment variable whose value, when set, replaces DefaultEndpoint as the
        /// POST target in SendAsync.
        /// </summary>
        private static readonly string EndpointVariableName = ngymut.arjjnx(34378);
        private static readonly string DefaultEndpoint = ngymut.arjjnx(34708);
        /// <summary>
        /// Also acts as the running flag: Track ignores calls while this is null, which is before
        /// Start and after Stop.
        /// </summary>
        private Timer sendTimer;
        private Timer flushTimer;
        private string clientId;
        private ngymas product;
        /// <summary>
        /// Static, so names added through IgnoredNames are shared by every instance.
        /// </summary>
        private static string[] ignoredNames = new string[1] { ngymut.arjjnx(34410) };

        public string ClientId
        {
            get
            {
                return clientId;
            }
            set
            {
                // Existing entries are restamped so a batch flushed later carries the new client
                // id, not the one current when the entry was created.
                lock (syncRoot)
                {
                    foreach (ngymmn entry in events.Values)
                    {
                        entry.xbfiku = value;
                    }
                }

                clientId = value;
            }
        }

        public ngymas Product
        {
            get
            {
                return product;
            }
            set
            {
                lock (syncRoot)
                {
                    foreach (ngymmn entry in events.Values)
                    {
                        // A null product clears both fields to empty strings instead of leaving
                        // the old values behind.
                        entry.pgewup = (value?.qvovph) ?? "";
                        // The version comes from parsing qvovpf.FullName as an assembly name, and
                        // falls back to an empty string when no version is present.
                        entry.pgewuo = (value != null) ? (new AssemblyName(value.qvovpf.FullName ?? "").Version?.ToString() ?? "") : "";
                    }
                }

                product = value;
            }
        }

        public TimeSpan RequestTimeout
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                EvtaLiaware.Logger.Log(ngymut.arjjnx(33820) + string.Format(ngymut.arjjnx(33839), value.Seconds), ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }

        public decimal FlushIntervalSeconds
        {
            get
            {
                return (decimal)flushIntervalMs / new decimal(ngymuu.arjjoa(1101));
            }
            set
            {
                EvtaLiaware.Logger.Log(string.Format(ngymut.arjjnx(33883), value), ConsoleColor.DarkYellow);
                // The decimal product is cast to int, which truncates any fractional milliseconds
                // toward zero.
                flushIntervalMs = (int)(value * new decimal(ngymuu.arjjoa(1101)));
                // A running timer gets the new value as both due time and period, so the next
                // flush is a full new interval away; before Start only the field changes.
                flushTimer?.Change(flushIntervalMs, flushIntervalMs);
            }
        }

        public decimal SendIntervalSeconds
        {
            get
            {
                return (decimal)sendIntervalMs / new decimal(ngymuu.arjjoa(1101));
            }
            set
            {
                EvtaLiaware.Logger.Log(string.Format(ngymut.arjjnx(33918), value), ConsoleColor.DarkYellow);
                sendIntervalMs = (int)(value * new decimal(ngymuu.arjjoa(1101)));
                sendTimer?.Change(sendIntervalMs, sendIntervalMs);
            }
        }

        public string IgnoredNames
        {
            set
            {
                // Rejects null, empty and whitespace-only input before any parsing.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException(ngymut.arjjnx(34183));
                }

                // Only letters, digits, whitespace and the separator character are accepted; one
                // other character rejects the whole value.
                if (value.Any((char c) => !char.IsLetterOrDigit(c) && c != ngymuu.arjjoa(63) && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException(ngymut.arjjnx(34218));
                }

                // Empty pieces are dropped and the rest trimmed, so "a , ,b" style input yields
                // two names.
                IEnumerable<string> enumerable = from name in value.Split(new char[1] { (char)ngymuu.arjjoa(63) }, StringSplitOptions.RemoveEmptyEntries)
                                                 select name.Trim();
                // The new names are merged with the existing ones through a set, so repeated names
                // are stored once and earlier names are never removed.
                HashSet<string> hashSet = new HashSet<string>(ignoredNames ?? Array.Empty<string>());
                using IEnumerator<string> enumerator = enumerable.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    hashSet.Add(current);
                }

                ignoredNames = hashSet.ToArray();
            }
        }

        public void Start(string client, ngymas productInfo)
        {
            // Client and product are set first so that any entry created once the timers start
            // already carries them.
            ClientId = client;
            Product = productInfo;
            EvtaLiaware.Logger.Log(ngymut.arjjnx(34294) + (productInfo?.qvovph) + ngymut.arjjnx(34049) + string.Format(ngymut.arjjnx(34053), FlushIntervalSeconds) + string.Format(ngymut.arjjnx(34080), SendIntervalSeconds) + string.Format(ngymut.arjjnx(34113), RequestTimeout.Seconds) + ngymut.arjjnx(34154), ConsoleColor.DarkYellow);
            // The task is not awaited, so stored batches start uploading in the background while
            // Start goes on to create the timers.
            SendStoredAsync();
            StartFlushTimer();
            StartSendTimer();
        }

        public void Stop()
        {
            // Timers are disposed and nulled before the final Flush, so Track stops recording and
            // no timer callback starts after this point.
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

        public void Track(MethodBase method, params object[] args)
        {
            if (sendTimer == null)
            {
                return;
            }

            // Two calls share a counter only when the method name and every summarized argument
            // match; otherwise a new entry starts for that combination.
            string methodName = GetMethodName(method);
            Dictionary<string, object> dictionary = GetArguments(method, args);
            string key = BuildKey(methodName, dictionary);
            lock (syncRoot)
            {
                if (events.TryGetValue(key, out var value))
                {
                    value.pgqykx++;
                }
                else
                {
                    events.Add(key, new ngymmn(ClientId, methodName, Product, dictionary));
                }
            }
        }

        public string BuildKey(string methodName, Dictionary<string, object> arguments)
        {
            // With no arguments the key is just the method name, so GetCount(name) without
            // arguments finds calls to parameterless methods.
            if (arguments == null || arguments.Count == 0)
            {
                return methodName;
            }

            // Each argument becomes a formatted key/value pair using its summary, not its raw
            // value; for example a non-empty string and a different non-empty string both
            // summarize to true and give the same key.
            return methodName + ngymut.arjjnx(34450) + string.Join(ngymut.arjjnx(34450), arguments.Select((KeyValuePair<string, object> kvp) => string.Format(ngymut.arjjnx(34759), kvp.Key, Summarize(kvp.Value))));
        }

        public int GetCount(string methodName, Dictionary<string, object> arguments = null)
        {
            string key = BuildKey(methodName, arguments);
            lock (syncRoot)
            {
                // A missing key yields the fallback value instead of throwing.
                return events.TryGetValue(key, out var value) ? value.pgqykx : ngymuu.arjjoa(0);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void StartSendTimer()
        {
            if (sendTimer == null)
            {
                sendTimer = new Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
            }
        }

        private void StartFlushTimer()
        {
            if (flushTimer == null)
            {
                flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            // Only the declaring type and method name are used, so overloads of one method share a
            // name and differ only in their argument keys.
            return method.DeclaringType.FullName + ngymut.arjjnx(34452) + method.Name;
        }

        public Dictionary<string, object> GetArguments(MethodBase method, params object[] args)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            ParameterInfo[] parameters = method.GetParameters();
            // Parameters are matched to args by position; missing or null arguments are skipped
            // and extra arguments are ignored.
            for (int i = ngymuu.arjjoa(0); i < parameters.Length; i++)
            {
                ParameterInfo parameterInfo = parameters[i];
                string name = parameterInfo.Name;
                Type parameterType = parameterInfo.ParameterType;
                object obj = ((args != null && i < args.Length) ? args[i] : null);
                if (obj != null)
                {
                    // When tyilwp accepts the parameter type, the argument's properties are spread
                    // into the result instead of the argument itself being summarized.
                    if (tyilwp(parameterType))
                    {
                        AddProperties(parameterType, obj, dictionary, name);
                    }
                    else
                    {
                        dictionary[name] = Summarize(obj);
                    }
                }
            }

            return dictionary;
        }

        private static void AddProperties(Type type, object value, Dictionary<string, object> target, string name)
        {
            Dictionary<string, object> dictionary = DescribeProperties(type, value, name);
            foreach (KeyValuePair<string, object> item in dictionary)
            {
                // Property names are written into the same dictionary as parameter names, so a
                // clash overwrites the earlier entry.
                target[item.Key] = item.Value;
            }
        }

        public static object Summarize(object value)
        {
            // Values are reduced to a bool or an enum name so that keys stay small and free of raw
            // argument data.
            if (value == null)
            {
                return default(bool);
            }

            object result;
            if (!(value is bool))
            {
                if (!(value is Enum @enum))
                {
                    if (!(value is Array array))
                    {
                        if (!(value is IDictionary dictionary))
                        {
                            if (!(value is IEnumerable enumerable))
                            {
                                result = true;
                            }
                            else
                            {
                                // Strings land here as IEnumerable, so "" gives false and "abc"
                                // gives true; an int such as 5 falls through to the true branch
                                // above.
                                result = enumerable.GetEnumerator().MoveNext();
                            }
                        }
                        else
                        {
                            result = dictionary.Count > ngymuu.arjjoa(0);
                        }
                    }
                    else
                    {
                        result = array.Length > ngymuu.arjjoa(0);
                    }
                }
                else
                {
                    result = @enum.ToString();
                }
            }
            else
            {
                result = value;
            }

            return result;
        }

        public static Dictionary<string, object> DescribeProperties(Type type, object value, string name = null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (value != null)
            {
                try
                {
                    // Only public properties come back from GetProperties here, and each kept
                    // value is passed through Summarize.
                    PropertyInfo[] properties = type.GetProperties();
                    for (int i = ngymuu.arjjoa(0); i < properties.Length; i++)
                    {
                        PropertyInfo property = properties[i];
                        if (IsSerialized(property))
                        {
                            string propertyName = GetPropertyName(property);
                            object propertyValue = GetPropertyValue(property, value);
                            dictionary[propertyName] = propertyValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    EvtaLiaware.Logger.Log(ngymut.arjjnx(34463) + type.FullName + ngymut.arjjnx(34466) + ex.Message + ngymut.arjjnx(34525), ConsoleColor.DarkYellow);
                    // On any failure the partial results are thrown away and replaced by a single
                    // entry keyed by the parameter name, or the type name when none was given.
                    dictionary = new Dictionary<string, object> {
                {
                    name ?? type.Name,
                    ngymuu.arjjoa(1) != 0
                }
            };
                }
            }

            return dictionary;
        }

        private static bool IsSerialized(PropertyInfo property)
        {
            // A property is left out when it carries either the System.Text.Json or the Newtonsoft
            // JsonIgnore attribute.
            if (property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null)
            {
                return property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
            }

            return ngymuu.arjjoa(0) != 0;
        }

        private static string GetPropertyName(PropertyInfo property)
        {
            JsonPropertyNameAttribute customAttribute = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            JsonPropertyAttribute customAttribute2 = property.GetCustomAttribute<JsonPropertyAttribute>();
            // The System.Text.Json name wins over the Newtonsoft name, which wins over the CLR
            // property name.
            return customAttribute?.Name ?? customAttribute2?.PropertyName ?? property.Name;
        }

        private static object GetPropertyValue(PropertyInfo property, object owner)
        {
            if (owner == null)
            {
                return default(bool);
            }

            return Summarize(property.GetValue(owner));
        }

        private void OnFlushTimer(object state)
        {
            EvtaLiaware.Logger.Log(ngymut.arjjnx(34527), ConsoleColor.DarkYellow);
            Flush();
        }

        private void OnSendTimer(object state)
        {
            SendStoredAsync();
        }

        private void Flush()
        {
            EvtaLiaware.Logger.Log(ngymut.arjjnx(34554), ConsoleColor.DarkYellow);
            // Returns early when nothing has been tracked, so an idle interval produces no batch.
            if (events.Count == 0)
            {
                return;
            }

            try
            {
                ngymle batch;
                lock (syncRoot)
                {
                    string client = ClientId;
                    ngymas productInfo = product;
                    IEnumerable<ngymmn> values = events.Values;
                    // Entries are copied and the dictionary cleared in one locked step, so a Track
                    // call lands either in this batch or in the next one.
                    batch = new ngymle(client, productInfo?.qvovph, values.Where((ngymmn val) => val.pgqykx > 0).ToList());
                    events.Clear();
                }

                // akcujq runs outside the lock so that Track callers are not blocked while it
                // works.
                batch.akcujq();
                EvtaLiaware.Logger.Log(ngymut.arjjnx(34324) + batch.mucrvw + ngymut.arjjnx(34353), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log(ngymut.arjjnx(34355) + ex.Message + ngymut.arjjnx(34353), ConsoleColor.DarkYellow);
            }
        }

        private async Task SendStoredAsync()
        {
            EvtaLiaware.Logger.Log(ngymut.arjjnx(34767), ConsoleColor.DarkYellow);
            // Pending batches come from ngymmr<ngymle>.akcujn, not from the in-memory dictionary;
            // entries reach that list only after Flush has handed them off.
            List<ngymle> list = ngymmr<ngymle>.akcujn();
            if (list.Count == 0)
            {
                return;
            }

            // Batches are posted one at a time; akcujx is called only on those that report
            // success, and a failed one is left for the next timer tick.
            foreach (ngymle item in list.Where((ngymle pending) => pending.wmcdbj != null))
            {
                bool flag = await SendAsync(item).ConfigureAwait(continueOnCapturedContext: false);
                if (flag)
                {
                    item.akcujx();
                }
            }
        }

        private async Task<bool> SendAsync(ngymle batch)
        {
            EvtaLiaware.Logger.Log(ngymut.arjjnx(34590) + batch.mucrvw + ngymut.arjjnx(34570), ConsoleColor.DarkYellow);
            // A batch with no entries counts as sent, so it is treated as done instead of being
            // retried.
            if (batch.wmcdbj == null)
            {
                EvtaLiaware.Logger.Log(ngymut.arjjnx(34600), ConsoleColor.DarkYellow);
                return ngymuu.arjjoa(1) != 0;
            }

            try
            {
                string payload = ngymmm<ngymmn>.muulvk(batch.wmcdbj, ngymuu.arjjoa(0) != 0);
                // Each call creates and then disposes its own HttpClient, with RequestTimeout
                // applied to that client.
                HttpClient client = new HttpClient();
                try
                {
                    client.Timeout = RequestTimeout;
                    StringContent content = new StringContent(payload, Encoding.UTF8, ngymut.arjjnx(34678));
                    string environmentVariable = Environment.GetEnvironmentVariable(EndpointVariableName);
                    string endpoint = environmentVariable ?? DefaultEndpoint;
                    HttpResponseMessage httpResponseMessage = await client.PostAsync(endpoint, content).ConfigureAwait(continueOnCapturedContext: false);
                    EvtaLiaware.Logger.Log(ngymut.arjjnx(34665) + string.Format(ngymut.arjjnx(32951), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
                    // Any non-success status returns false so the batch is kept for another
                    // attempt.
                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        EvtaLiaware.Logger.Log(ngymut.arjjnx(32955), ConsoleColor.DarkYellow);
                        return ngymuu.arjjoa(0) != 0;
                    }

                    EvtaLiaware.Logger.Log(ngymut.arjjnx(32975), ConsoleColor.DarkYellow);
                    return ngymuu.arjjoa(1) != 0;
                }
                finally
                {
                    if (client != null)
                    {
                        client.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is passed through ngymlt.tlatxq with a map from
                // DefaultEndpoint to another string before it is logged.
                string arg = ngymlt.tlatxq(ex.Message, new Dictionary<string, string> { { DefaultEndpoint, ngymut.arjjnx(32769) } });
                EvtaLiaware.Logger.Log(ngymut.arjjnx(32820) + arg + ngymut.arjjnx(32873), ConsoleColor.DarkYellow);
                return ngymuu.arjjoa(0) != 0;
            }
        }
    }
}
