/*
 * Counts calls to instrumented methods. Each count is keyed by the method name plus a reduced
 * summary of its arguments. The counts are periodically turned into packets, which are later
 * posted as JSON over HTTP. vebhru sets the source name and product info, sends stored packets and
 * starts two timers: the flush timer packs and clears the counters, and the upload timer sends
 * stored packets. vebhrw records only while the upload timer exists, and all counter access shares
 * the syncRoot lock.
 */
using BitMiracle.LibTiff.Classic;

using IronOcr;

using EvtaLiaware.Drawing;

using System;

using System.Collections.Generic;




using System.Linq;

using System.Linq.Expressions;

using System.Net.Http;

using System.Reflection;

using System.Runtime.InteropServices;

using System.Text;

using System.Text.Encodings.Web;

using System.Text.Json;

using System.Text.Json.Serialization;


using System.Threading.Tasks;



namespace Iron.Ocr.Extensions;

internal partial class lnaawg : IDisposable {

    private static readonly string endpointVariableName;
    private static readonly string defaultEndpoint;
    /// <summary>
    /// Null until StartUploadTimer runs; vebhrw treats null as not started and records nothing.
    /// </summary>
    private System.Threading.Timer? uploadTimer;
    private System.Threading.Timer? flushTimer;
    private readonly object syncRoot = new object();
    /// <summary>
    /// Keyed by the string from vebhrx, so calls with the same method and the same reduced
    /// arguments share one counter.
    /// </summary>
    private readonly Dictionary<string, lnaaxw> counters = new Dictionary<string, lnaaxw>();
    private string? sourceName;
    private lnaalw? productInfo;
    /// <summary>
    /// Milliseconds, as passed to System.Threading.Timer; qwtkwf reads and writes it scaled by
    /// lnabdo.iciglu(66).
    /// </summary>
    private int uploadInterval = lnabdo.iciglu(1116);
    private int flushInterval = lnabdo.iciglu(1117);
    /// <summary>
    /// Static, so every instance sees the same names; the static constructor seeds it and qwtkwg
    /// only ever adds to it.
    /// </summary>
    private static string[]? environmentNames;
    /// <summary>
    /// One client shared by all instances, with its timeout set in the static constructor.
    /// </summary>
    private static readonly HttpClient httpClient;



    public string? qwtkwc {

        get {

            return sourceName;

        }

        set {

            // Existing counters get the new source here; counters created later receive it through
            // the lnaaxw constructor in vebhrw.
            lock (syncRoot) {

                foreach (var counter in counters.Values)

                    counter.ywoswo = value;

            }

            sourceName = value;



        }

    }



    public lnaalw? qwtkwd {

        get {

            return productInfo;

        }

        set {

            lock (syncRoot) {

                foreach (var counter in counters.Values) {

                    counter.kaypfs = value?.witowg ?? "";

                    // Takes the version part of witowe's full name parsed as an assembly name,
                    // falling back to an empty string when any piece is missing.
                    counter.amiacn = value is not null ? new AssemblyName(value.witowe.FullName ?? "").Version?.ToString() ?? "" : "";

                }

            }

            productInfo = value;



        }

    }



    public decimal qwtkwe {

        get { 
        
            // The division is between integers and happens before the cast, so the result is in
            // whole units.
            return (decimal)(flushInterval / lnabdo.iciglu(66)); 
        
        } 
        
        set { 
        
            flushInterval = (int)(value * lnabdo.iciglu(66));

            // A running timer is rescheduled at once; before vebhru, the new interval is used when
            // the timer is created.
            if (flushTimer != null)
                flushTimer.Change(flushInterval, flushInterval);

        }
    
    }



    public decimal qwtkwf {

        get { 
        
            return (decimal)(uploadInterval / lnabdo.iciglu(66)); 
        
        } 
        
        set { 
        
            uploadInterval = (int)(value * lnabdo.iciglu(66));

            if (uploadTimer != null)
                uploadTimer.Change(uploadInterval, uploadInterval);

        }
    
    }



    /// <summary>
    /// Write-only: the given names are merged into the static environmentNames set, and earlier
    /// names are kept.
    /// </summary>
    public string qwtkwg {

        set {

            if (string.IsNullOrWhiteSpace(value))

                throw new ArgumentException(lnabdn.iciglr(55143));



            // Only letters, digits, whitespace and the separator character pass; anything else
            // throws.
            if (value.Any(c => !char.IsLetterOrDigit(c) && c != lnabdo.iciglu(108) && !char.IsWhiteSpace(c)))

                throw new ArgumentException(lnabdn.iciglr(55079));



            // Empty pieces are dropped and each piece is trimmed; the HashSet then stores a name
            // given twice only once.
            var parts = value.Split(new[] { (char)lnabdo.iciglu(108), }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim());

            var names = new HashSet<string>(environmentNames ?? Array.Empty<string>());

            foreach (var part in parts)

                names.Add(part);



            environmentNames = names.ToArray();



        }

    }



    /// <summary>
    /// The setters run first so existing counters take the new values. Stored packets are then sent
    /// without awaiting the task, and both timers start; a second call keeps the existing timers.
    /// </summary>
    public void vebhru(string? name, lnaalw? product) {

        qwtkwc = name;

        qwtkwd = product;

        UploadStoredAsync();

        StartUploadTimer();

        StartFlushTimer();



    }



    /// <summary>
    /// Stops both timers before the final flush so no timer callback races it; afterwards vebhrw
    /// records nothing until vebhru runs again.
    /// </summary>
    public void vebhrv() {

        if (uploadTimer != null) {

            uploadTimer.Dispose();

            uploadTimer = null;

        }



        if (flushTimer != null) {

            flushTimer.Dispose();

            flushTimer = null;

        }



        Flush();

    }



    /// <summary>

    /// Инкремент счётчика

    /// </summary>

    public void vebhrw(System.Reflection.MethodBase method, params object[]? args) {

        if (uploadTimer == null)

            return;



        var methodName = GetMethodName(method);
        var parameters = vebhsc(method, args);
        var key = vebhrx(methodName, parameters);



        lock (syncRoot) {

            // The first call for a key adds a counter through the lnaaxw constructor; later calls
            // increment mdfmkd.
            if (counters.TryGetValue(key, out lnaaxw? counter))

                counter.mdfmkd++;

            else

                counters.Add(key, new lnaaxw(qwtkwc, methodName, qwtkwd, parameters));

        }

    }



    /// <summary>

    /// Объединение MethodName, PropertyName и их значений в одну строку для кеширования

    /// </summary>

    public string vebhrx(string? methodName, Dictionary<string, object?>? parameters) {

        // With no recorded arguments the key is just the method name.
        if (parameters == null || parameters.Count == 0)

            return methodName!;



        // Pairs are joined in dictionary order, so keys match only when parameters are added in
        // the same order, which vebhsc does by parameter position.
        var joined = String.Join(lnabdn.iciglr(55168), parameters.Select(pair => string.Format(lnabdn.iciglr(55495), pair.Key, lnaawg.vebhsf(pair.Value))));
        return methodName + lnabdn.iciglr(55168) + joined;

    }



    /// <summary>

    /// Возвращает текущее количество вызовов, либо ноль

    /// </summary>

    public int vebhry(string? methodName, Dictionary<string, object?>? parameters = null) {

        // Builds the key the same way vebhrw does, so parameters must be the reduced dictionary
        // vebhsc produces to find a match.
        var key = vebhrx(methodName, parameters);

        lock (syncRoot) 
            return counters.TryGetValue(key, out lnaaxw? counter) ? counter.mdfmkd : lnabdo.iciglu(0);

    }



    public void Dispose() => vebhrv();



    private void StartUploadTimer() {

        if (uploadTimer == null)

            uploadTimer = new System.Threading.Timer(OnUploadTimer, null, uploadInterval, uploadInterval);

    }



    private void StartFlushTimer() {

        if (flushTimer == null)

            flushTimer = new System.Threading.Timer(OnFlushTimer, null, flushInterval, flushInterval);

    }



    /// <summary>
    /// Uses the declaring type's full name, which must be non-null, joined to the method name.
    /// </summary>
    private static string GetMethodName(System.Reflection.MethodBase method) => method.DeclaringType!.FullName! + lnabdn.iciglr(55174) + method.Name;



    /// <summary>

    /// Декодирование параметров метода без лишнего мусора

    /// </summary>

    public Dictionary<string, object?> vebhsc(System.Reflection.MethodBase method, params object?[]? args) {

        // Parameters are matched to args by position, and missing or null arguments produce no
        // entry. Types chosen by vebhsd expand into one entry per property, which can overwrite an
        // earlier entry with the same name.
        var result = new Dictionary<string, object?>();
        var infos = method.GetParameters();
        for (var index = lnabdo.iciglu(0); index < infos.Length; index++) {

            var info = infos[index];
            var type = info.ParameterType;
            var name = info.Name;
            var value = args != null && index < args.Length ? args[index] : null;
            if (value != null) {
                if (vebhsd(type))
                    AddObjectProperties(type, value, result, name);
                else
                    result[name] = vebhsf(value);

            }
        }



        return result;

    }



    private static void AddObjectProperties(Type type, object value, Dictionary<string, object?> target, string name) {

        var properties = vebhsg(type, value, name);



        // Later entries overwrite earlier ones with the same key.
        foreach (var pair in properties)

            target[pair.Key] = pair.Value;

    }



    /// <summary>
    /// Reduces a value so no content is kept: null becomes false, bools stay and enums become their
    /// name. Arrays, dictionaries and other sequences become whether they have an element; for
    /// example an empty array gives false, and "abc", a string and so an IEnumerable, gives true.
    /// </summary>
    public static object? vebhsf(object? value) {

        if (value == null)

            return false;



        value = value switch {

            bool flag => flag,

            Enum enumValue => enumValue.ToString(),

            Array array => array.Length > lnabdo.iciglu(0),

            System.Collections.IDictionary dictionary => dictionary.Count > lnabdo.iciglu(0),

            System.Collections.IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),

            _ => lnabdo.iciglu(1) != 0

        };



        return value;



    }



    /// <summary>

    /// Конвертирование объекта в Dictionary для сериализации в JSON

    /// </summary>

    public static Dictionary<string, object?> vebhsg(Type type, object? value, string? name = null) {

        string? propertyName;

        object? propertyValue;

        var result = new Dictionary<string, object?>();
        // A null value gives an empty dictionary; otherwise each public property not ignored by
        // either JSON library is added under its JSON name, with its value reduced by vebhsf.
        if (value != null) {

            try {

                var properties = type.GetProperties();
                for (var index = lnabdo.iciglu(0); index < properties.Length; index++) {

                    var property = properties[index];
                    if (IsNotIgnored(property)) {

                        propertyValue = GetPropertyValue(property, value);
                        propertyName = GetPropertyName(property);
                        result[propertyName] = propertyValue;

                    }

                }

            } catch (Exception ex) {

                EvtaLiaware.Logger.Log(lnabdn.iciglr(54806) + type.FullName +

                    lnabdn.iciglr(54847) + ex.Message +

                    lnabdn.iciglr(55005),

                    ConsoleColor.DarkRed);



                // Partial results are discarded, leaving one entry named after the parameter or,
                // failing that, the type.
                result = new Dictionary<string, object?> { [name ?? type.Name] = lnabdo.iciglu(1) != 0 };



            }

        }

        return result;

    }



    private static bool IsNotIgnored(PropertyInfo property) => property.GetCustomAttribute<JsonIgnoreAttribute>() == null && property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;



    private static string GetPropertyName(PropertyInfo property) {

        var jsonName = property.GetCustomAttribute<JsonPropertyNameAttribute>();

        var newtonsoftProperty = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();

        // The System.Text.Json name wins over the Newtonsoft name, which wins over the property's
        // own name.
        var name = jsonName?.Name

            ?? newtonsoftProperty?.PropertyName

            ?? property.Name;



        return name;

    }



    private static object? GetPropertyValue(PropertyInfo property, object? target) {

        if (target == null)

            return lnabdo.iciglu(0) != 0;

        // Getter exceptions propagate to the catch in vebhsg.
        var raw = property.GetValue(target);

        var value = vebhsf(raw);
        return value;

    }



    private void OnFlushTimer(object? state) => Flush();



    private void OnUploadTimer(object? state) => UploadStoredAsync();



    private void Flush() {

        if (counters.Count == 0)

            return;



        // Errors are logged, not rethrown, because this also runs as a timer callback, where an
        // unhandled exception would end the process.
        try {

            lnaawj packet;

            lock (syncRoot) {

                // Only counters with mdfmkd above lnabdo.iciglu(0) go into the packet, but all
                // counters are cleared.
                packet = new lnaawj(qwtkwc, productInfo?.witowg, counters.Values.Where(counter => counter.mdfmkd > lnabdo.iciglu(0)).ToList());

                counters.Clear();

            }
            // Runs outside the lock so vebhrw callers are not blocked while the packet is handled.
            packet.mcjwfl();

        } catch (Exception ex) {

            EvtaLiaware.Logger.Log(lnabdn.iciglr(55630) + ex.Message + lnabdn.iciglr(55604), ConsoleColor.DarkRed);

        }

    }



    private async Task UploadStoredAsync() {

        // Stored packets with a kkgvqk list are posted one at a time, and mcjwfs is called only
        // for those whose upload returned true.
        var packets = lnaayd<lnaawj>.mcjwfi();

        if (packets.Count == 0)
            return;

        EvtaLiaware.Logger.Log(lnabdn.iciglr(55436), ConsoleColor.DarkRed);



        var pending = packets
            .Where(g => g.kkgvqk != null);

        foreach (var packet in pending) {

            var uploaded = await UploadAsync(packet).ConfigureAwait(lnabdo.iciglu(0) != 0);

            if (uploaded)
                packet.mcjwfs();

        }



    }



    private async Task<bool> UploadAsync(lnaawj packet) {

        if (packet.kkgvqk == null) {

            // A packet without a counter list reports success, so the caller runs mcjwfs on it.
            EvtaLiaware.Logger.Log(lnabdn.iciglr(56195), ConsoleColor.DarkRed);

            return lnabdo.iciglu(1) != 0;

        }



        try {

            var json = lnaaxv<lnaaxw>.cjvfgy(packet.kkgvqk!, lnabdo.iciglu(0) != 0);
            var content = new StringContent(json, Encoding.UTF8, lnabdn.iciglr(55874));
            // The environment variable is read on every upload, so changing it redirects later
            // uploads without a restart.
            var endpoint = System.Environment.GetEnvironmentVariable(lnaawg.endpointVariableName)
                ?? lnaawg.defaultEndpoint;
            var url = endpoint;
            var response = await lnaawg.httpClient.PostAsync(url, content).ConfigureAwait(lnabdo.iciglu(0) != 0);
            // A non-success status is logged and reported as a failed upload.
            if (!response.IsSuccessStatusCode) {

                EvtaLiaware.Logger.Log(lnabdn.iciglr(55908), ConsoleColor.DarkRed);

                return lnabdo.iciglu(0) != 0;

            }



            return lnabdo.iciglu(1) != 0;

        } catch (Exception ex) {

            // Occurrences of the default endpoint in the exception message are replaced before
            // logging; the exception is not rethrown.
            var message = lnaawz.sbwywf(ex.Message, new Dictionary<string, string> { { lnaawg.defaultEndpoint, lnabdn.iciglr(55845) } });
            EvtaLiaware.Logger.Log(lnabdn.iciglr(56005) + message + lnabdn.iciglr(55977), ConsoleColor.DarkRed);

        }



        return lnabdo.iciglu(0) != 0;

    }



    static lnaawg() {

        endpointVariableName = lnabdn.iciglr(55741);
        environmentNames = new[] { lnabdn.iciglr(55393) };

        defaultEndpoint = lnabdn.iciglr(55409);

        // The timeout comes from lnabdo.iciglx(18), in seconds; the endpoint and the seed name for
        // environmentNames are set just above.
        httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(lnabdo.iciglx(18)) };
    }
}
