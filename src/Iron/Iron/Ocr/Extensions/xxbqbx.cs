/*
 * Counts calls to reflected methods under a key made of the method's full name and a summary of
 * each argument, and periodically hands those counts off and posts stored batches as JSON over
 * HTTP. ocnkon sets the client key and product, starts a push of stored batches, then starts the
 * save and push timers. ocnkop counts only while the push timer exists. The save timer moves every
 * positive counter into an xxbqca and clears the dictionary, while the push timer posts each
 * stored xxbqca. syncRoot guards the counter dictionary, which callers and timer threads share.
 */
using System.Reflection;
using System.Net.Http;
using System.Collections;
using System.Text;
using Iron.Ocr.Resources;
using EvtaLiaware.Abstractions;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal partial class xxbqbx : IDisposable
    {
        /// <summary>
        /// Read at each push: the environment variable named here wins, and DefaultEndpoint is used
        /// when it is unset.
        /// </summary>
        private static readonly string EndpointVariable = SharedStrings.DiagnosticApiEndpointEnv;
        private static readonly string DefaultEndpoint = SharedStrings.DiagnosticApiEndpointDefault;

        private readonly object syncRoot = new();
        /// <summary>
        /// Keyed by the string from ocnkoq, so calls to one method with differently summarized
        /// arguments are counted separately.
        /// </summary>
        private readonly Dictionary<string, xxbqdn> usageCounters = new();
        private Timer? pushTimer;
        private Timer? saveTimer;
        /// <summary>
        /// Both intervals are in milliseconds and serve as due time and period for their timers.
        /// </summary>
        private int pushInterval = xxbqjf.qidouc(1116);
        private int saveInterval = xxbqjf.qidouc(1117);
        private string clientKey;
        private xxbprn product;

        /// <summary>
        /// Static, so every instance shares it, and irwnsg merges into it.
        /// </summary>
        private static string[] keys = new[] { SharedStrings.SecretsSplitter };
        /// <summary>
        /// One client for all instances; the 60-second timeout bounds each post in PushAsync.
        /// </summary>
        private static readonly HttpClient httpClient = new()
        {
            Timeout = TimeSpan.FromSeconds(60)
        };

        /// <summary>
        /// Pushes the new key into every existing counter under the lock before storing it, so
        /// later counters built in ocnkop get it through their constructor.
        /// </summary>
        public string irwnsc
        {
            get { return clientKey; }
            set
            {
                lock (syncRoot)
                {
                    foreach (var counter in usageCounters.Values)
                    {
                        counter.wqdery = value;
                    }
                }
                clientKey = value;
            }
        }
        

        public xxbprn irwnsd
        {
            get { return product; }
            set
            {
                lock (syncRoot)
                {
                    foreach (var counter in usageCounters.Values)
                    {
                        counter.thidwb = value?.vptexm ?? "";
                        string assemblyName = value != null ? 
                            new System.Reflection.AssemblyName(value.vptexk.FullName ?? "").Version?.ToString() ?? "" : "";
                        counter.thidwa = assemblyName;
                    }
                }
                product = value!;
            }
        }
        
        /// <summary>
        /// Seconds as decimal, stored as truncated milliseconds: 2.5 gives 2500 and 0.0015 gives 1.
        /// A running save timer is rescheduled at once; otherwise the value waits for
        /// StartSaveTimer.
        /// </summary>
        public decimal irwnse
        {
            get { return (decimal)(saveInterval / 1000.0); }
            set
            {
                saveInterval = (int)(value * 1000);
                if (saveTimer != null)
                {
                    saveTimer.Change(saveInterval, saveInterval);
                }
            }
        }
        

        /// <summary>
        /// Same conversion as irwnse, applied to the push timer.
        /// </summary>
        public decimal irwnsf
        {
            get { return (decimal)(pushInterval / 1000.0); }
            set
            {
                pushInterval = (int)(value * 1000);
                if (pushTimer != null)
                {
                    pushTimer.Change(pushInterval, pushInterval);
                }
            }
        }

        /// <summary>
        /// Write-only. Accepts only letters, digits, commas and whitespace, splits on commas,
        /// trims, and unions into the static keys with ordinal comparison. For example, "a, b,,a"
        /// adds "a" and "b" once each. The resulting array's order follows the HashSet, not the
        /// input.
        /// </summary>
        public string irwnsg
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException(SharedStrings.SecretsKeysNotBlank);
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                    throw new ArgumentException(SharedStrings.SecretsKeysNotGarbage);

                var incomingKeys = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => k.Trim());
                var allKeys = new HashSet<string>(keys ?? Array.Empty<string>(), StringComparer.Ordinal);
                foreach (var key in incomingKeys)
                {
                    allKeys.Add(key);
                }
                keys = allKeys.ToArray();
            }
        }
        

        /// <summary>
        /// Key and product are set before anything else so new counters carry them. The push of
        /// stored batches is not awaited. The push timer starts last, and its existence is what
        /// turns on counting in ocnkop.
        /// </summary>
        public void ocnkon(string key, xxbprn productInfo)
        {
            irwnsc = key;
            irwnsd = productInfo;
            PushStoredAsync();
            StartSaveTimer();
            StartPushTimer();
        }
        
        /// <summary>
        /// Nulling pushTimer stops further counting. The remaining counts are then saved. A
        /// callback already running may still finish.
        /// </summary>
        public void ocnkoo()
        {
            if (pushTimer != null)
            {
                pushTimer.Dispose();
                pushTimer = null;
            }
            if (saveTimer != null)
            {
                saveTimer.Dispose();
                saveTimer = null;
            }
            SaveCounters();
        }
        

        /// <summary>
        /// Returns without counting until ocnkon has run, or after ocnkoo. The key is built outside
        /// the lock and only the dictionary access is locked.
        /// </summary>
        public void ocnkop(MethodBase method, params object[] args)
        {
            if (pushTimer == null)
            {
                return;
            }
            string methodName = GetMethodName(method);
            var arguments = ocnkov(method, args);
            string apiMethodKey = ocnkoq(methodName, arguments);
            lock (syncRoot)
            {
                if (usageCounters.TryGetValue(apiMethodKey, out var counter))
                {
                    counter.rjobtl++;
                }
                else
                {
                    usageCounters.Add(apiMethodKey, new xxbqdn(irwnsc, methodName, irwnsd, arguments));
                }
            }
        }
        /// <summary>
        /// Example: methodName "N.T" plus the separator plus "M", with arguments {lang: true, mode:
        /// Fast}, gives methodName + sep + "lang: True" + sep + "mode: Fast". With no arguments the
        /// key is just methodName.
        /// </summary>
        public string ocnkoq(string methodName, Dictionary<string, object?>? arguments)
        {
            if (arguments == null || arguments.Count == 0)
                return methodName;
            string separator = SharedStrings.SecretsArgsJoinSeparator;
            string joined = string.Join(separator,
                arguments.Select(param => $"{param.Key}: {xxbqbx.ocnkoy(param.Value)}"));
            return methodName + SharedStrings.SecretsArgsJoinSeparator + joined;
        }
        /// <summary>
        /// Returns 0 for an unseen key or after SaveCounters cleared the dictionary. The arguments
        /// must match ocnkov's output, including entry order, to hit the same key.
        /// </summary>
        public int ocnkor(string methodName, Dictionary<string, object?>? arguments = null)
        {
            string apiMethodKey = ocnkoq(methodName, arguments); 
            lock (syncRoot)
            {
                if (usageCounters.TryGetValue(apiMethodKey, out var counter))
                {
                    return counter.rjobtl;
                }
                return 0;
            }
        }

        public void Dispose()
        {
            ocnkoo();
        }

        /// <summary>
        /// Creates the timer only if none exists, so repeated ocnkon calls don't stack timers. The
        /// first tick comes after one full interval.
        /// </summary>
        private void StartPushTimer()
        {
            if (pushTimer == null)
            {
                pushTimer = new Timer(OnPushTimer, null, pushInterval, pushInterval);
            }
        }
        
        private void StartSaveTimer()
        {
            if (saveTimer == null)
            {
                saveTimer = new Timer(OnSaveTimer, null, saveInterval, saveInterval);
            }
        }

        private static string GetMethodName(MethodBase method)
        {
            return method.DeclaringType.FullName + SharedStrings.BuilderSdkSignatureSeparator + method.Name;
        }
        

        /// <summary>
        /// Pairs parameters with arguments by position. A null or missing argument is left out
        /// entirely. For types where ocnkow is true, the object's properties are flattened into
        /// this dictionary under their own names. Those names can overwrite another parameter's
        /// entry.
        /// </summary>
        public Dictionary<string, object?> ocnkov(MethodBase method, params object[] args)
        {
            ParameterInfo[] parameterInfos = method.GetParameters(); 
            Dictionary<string, object?> dictionary = new Dictionary<string, object?>();
            for (int i = 0; i < parameterInfos.Length; i++)
            {
                ParameterInfo parameterInfo = parameterInfos[i];
                string paramName = parameterInfo.Name;
                Type paramType = parameterInfo.ParameterType;
                object? argument = (args != null && i < args.Length) ? args[i] : null;
                if (argument != null)
                {
                    if (ocnkow(paramType))
                    {
                        AddPropertyValues(paramType, argument, dictionary, paramName);
                    }
                    else
                    {
                        dictionary[paramName] = ocnkoy(argument);
                    }
                }
            }
            return dictionary;
        }
        
        private static void AddPropertyValues(Type type, object? instance, Dictionary<string, object?> target, string name)
        {
            var properties = ocnkoz(type, instance, name);
            foreach (KeyValuePair<string, object> keyValuePair in properties)
            {
                target[keyValuePair.Key] = keyValuePair.Value;
            }
        }

        /// <summary>
        /// Reduces a value to a small summary instead of its content: null gives false, a bool is
        /// returned as is, and an enum gives its name. An array, dictionary or other enumerable
        /// gives whether it is non-empty, so "" gives false and "abc" gives true. Anything else,
        /// including the number 0, gives true.
        /// </summary>
        public static object ocnkoy(object? value)
        {
            object? summary = null;
            if (value == null) return false; 
            if (value is bool) return value; 
            if (value is Enum @enum) summary = @enum.ToString();
            else if (value is Array array) summary = array.Length > 0;
            else if (value is IDictionary dictionary) summary = dictionary.Count > 0;
            else if (value is IEnumerable enumerable) summary = enumerable.GetEnumerator().MoveNext();
            else summary = true;
            return summary;
        }

        /// <summary>
        /// A null instance gives an empty dictionary. Any exception while reading discards the
        /// partial result and returns a single entry, name or type.Name, mapped to true.
        /// </summary>
        public static Dictionary<string, object> ocnkoz(Type type, object? instance, string? name = null)
        {
            string propName;
            object? obj;
            Dictionary<string, object> values = new();
            if (instance != null)
            {
                try
                {
                    PropertyInfo[] properties = type.GetProperties(); 
                    foreach (PropertyInfo propertyInfo in properties)
                    {
                        if (!IsSerialized(propertyInfo))
                        {
                            continue;
                        }

                        obj = GetPropertyValue(propertyInfo, instance);
                        propName = GetPropertyName(propertyInfo); 
                        
                        values[propName] = obj;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log($"{SharedStrings.BuilderSdkFailedReadProperties} {type.FullName}. {SharedStrings.BuilderSdkException} {e.Message}. {SharedStrings.BuilderSdkAddingError}", ConsoleColor.DarkRed); 
                    values = new Dictionary<string, object>
                    {
                        {
                            name ?? type.Name, true
                        }
                    };
                }
            }
            return values;
        }
        
        /// <summary>
        /// A property marked ignored by either JSON library is skipped.
        /// </summary>
        private static bool IsSerialized(PropertyInfo property)
        {
            return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() == null 
                   && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        /// <summary>
        /// Precedence is the System.Text.Json name, then the Newtonsoft name, then the CLR property
        /// name.
        /// </summary>
        private static string GetPropertyName(PropertyInfo property)
        {
            var jsonAttr = property.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftAttr = property.GetCustomAttribute<JsonPropertyAttribute>();
            
            return jsonAttr?.Name 
                   ?? newtonsoftAttr?.PropertyName 
                   ?? property.Name;
        }
        
        private static object GetPropertyValue(PropertyInfo property, object? instance)
        {
            if (instance == null)
                return false;
            object? value = property.GetValue(instance);
            return ocnkoy(value);
        }

        private void OnSaveTimer(object? state)
        {
            SaveCounters();
        }

        private void OnPushTimer(object? state)
        {
            PushStoredAsync();
        }

        /// <summary>
        /// Counters with rjobtl of 0 are dropped, but the whole dictionary is cleared. dulbkw runs
        /// outside the lock so counting isn't blocked during it. Failures are logged, not thrown.
        /// </summary>
        private void SaveCounters()
        {
            if (usageCounters.Count == 0)
            {
                return;
            }
            try
            {
                xxbqca collection;
                lock (syncRoot)
                {
                    collection = new xxbqca(irwnsc, irwnsd?.vptexm, usageCounters.Values.Where(hw => hw.rjobtl > 0).ToList());
                    usageCounters.Clear();
                }
                collection.dulbkw();    
            }
            catch (Exception e)
            {
                Logger.Log(SharedStrings.SecretsFailedToGather + e.Message + SharedStrings.SecretsGatheringDisabled, ConsoleColor.DarkRed);
            }
        }
        
        /// <summary>
        /// Collections are posted one at a time in list order, and only those with a non-null
        /// khfppy. dulbld is called only for a collection whose post succeeded.
        /// </summary>
        private async Task PushStoredAsync()
        {
            List<xxbqca> storedCollections = xxbqdu<xxbqca>.dulbkt();
            if (storedCollections.Count > 0)
            {
                Logger.Log(SharedStrings.SecretsStartedToGather, ConsoleColor.DarkRed);
            }
            foreach (xxbqca collection in storedCollections.Where(hw => hw.khfppy != null))
            {
                bool pushed = await PushAsync(collection).ConfigureAwait(false);
                if (pushed)
                {
                    collection.dulbld();    
                }
            }
        }

        /// <summary>
        /// A null khfppy returns true, as if pushed. A 2xx status returns true, and any other
        /// status or exception returns false. Before logging, the exception message goes through
        /// cleaha with a mapping from DefaultEndpoint to SecretsPartiallyRedactedApi.
        /// </summary>
        private async Task<bool> PushAsync(xxbqca collection)
        {
            bool result;
            if (collection.khfppy == null)
            {
                Logger.Log("Api method was not specified.", ConsoleColor.DarkRed);
                return true;
            }
            try
            {
                string json = xxbqdm<xxbqdn>.slvsof(collection.khfppy, false);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                string text = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(text, httpContent).ConfigureAwait(false);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    return true;
                }
                else
                {
                    Logger.Log(SharedStrings.SecretsPushFailed, ConsoleColor.DarkRed);
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string message = xxbqcq.cleaha(ex.Message, new Dictionary<string, string> {
            { DefaultEndpoint, SharedStrings.SecretsPartiallyRedactedApi }
         });
                Logger.Log(SharedStrings.SecretsPushErrorPrefix + message + SharedStrings.SecretsPushErrorPostfix, ConsoleColor.DarkRed);
                result = false;
            }
            return result;
        }
    }
}
