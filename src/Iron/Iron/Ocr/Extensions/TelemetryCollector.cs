/*
 * Buffers telemetry events per collector in a concurrent queue, writes them out as vjrtsl batches,
 * and later posts stored batches as JSON to an HTTP endpoint. Start first tries to send stored
 * batches and then registers the collector with one shared background worker thread. RecordTable,
 * RecordPerformance and LogEvent fill pooled vjrtug objects and enqueue them, creating
 * per-instance send and flush timers on first use. The flush timer, the worker and Stop each drain
 * the queue into a batch and call vhnoee; the send timer reads batches back through vjrtsl.hjhcxf
 * and calls vhnoel on each batch whose POST succeeds. Pools, the HttpClient, the worker thread and
 * the machine id are static and shared by every instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Iron.Ocr.Util;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Collects experimental telemetry for OCR operations and reports to telemetry endpoint
    /// Uses async HTTP transmission with proper resource management
    /// </summary>
    internal class TelemetryCollector : IDisposable
    {
        /// <summary>
        /// When set, this variable overrides DefaultEndpoint; it is read once, in the constructor.
        /// </summary>
        private static readonly string EndpointEnvironmentVariable = "IRONOCR_TELEMETRY_ENDPOINT";
        private static readonly string DefaultEndpoint = "https://telemetry.example/api/hashes";
        private const int MaxPoolSize = 100;
        /// <summary>
        /// RecordTable keeps one call in 25, for example calls 25, 50 and 75, using the literal in
        /// its check.
        /// </summary>
        private const int SampleRate = 25;
        /// <summary>
        /// Once this many events are pending, Enqueue recycles new events instead of queueing them.
        /// </summary>
        private const int MaxPendingEvents = 10000;
        private const int MinEventsForTimer = 1;
        private const int HttpTimeoutSeconds = 10;
        private const int RequestTimeoutSeconds = 10;
        private readonly string _endpoint;
        private static HttpClient _httpClient = null;
        /// <summary>
        /// These pools are shared by all instances; ReturnEvent caps EventPool at 100 and
        /// ReturnDictionary caps DictionaryPool at 32, and returns past the cap are left to the
        /// garbage collector.
        /// </summary>
        private static readonly ConcurrentQueue<vjrtug> EventPool = new ConcurrentQueue<vjrtug>();
        private static readonly ConcurrentQueue<Dictionary<string, object>> DictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
        private static readonly ConcurrentQueue<List<vjrtug>> ListPool = new ConcurrentQueue<List<vjrtug>>();
        private static readonly string TableEventType = string.Intern("0.10.0");
        private static readonly string PerformanceEventType = string.Intern("2.0.1");
        /// <summary>
        /// LogEvent uses this as the source when Context has no wxnspk.
        /// </summary>
        private static readonly string DefaultSource = string.Intern(vjruao.xybvff(63406));
        private static Thread _workerThread;
        /// <summary>
        /// Auto-reset, so each Set from Enqueue releases at most one wait in WorkerLoop.
        /// </summary>
        private static readonly AutoResetEvent WorkerSignal = new AutoResetEvent(false);
        private static readonly bool _stopWorker = false;
        /// <summary>
        /// Collectors the worker scans; Start enqueues again on every call, so one instance can
        /// appear more than once.
        /// </summary>
        private static readonly ConcurrentQueue<TelemetryCollector> ActiveCollectors = new ConcurrentQueue<TelemetryCollector>();
        private readonly object _timerLock = new object();
        private readonly ConcurrentQueue<vjrtug> _pendingEvents = new ConcurrentQueue<vjrtug>();
        private Timer _sendTimer;
        private Timer _flushTimer;
        /// <summary>
        /// Both intervals are in milliseconds; the seconds properties convert them, and the timers
        /// read them only when created or changed.
        /// </summary>
        private int _sendIntervalMs = vjruap.xybvfi(1148);
        private int _flushIntervalMs = vjruap.xybvfi(1149);
        private long _tableCounter;
        private long _slowOperationCounter;
        private long _performanceCounter;
        /// <summary>
        /// Running total of kbtngo over the events in _pendingEvents; Enqueue adds to it and Flush
        /// subtracts as it drains.
        /// </summary>
        private int _pendingSize = 0;
        private static string _machineId;

        private string _contextId;
        private string _operationName;
        private vjrthw _context;

        public string OperationName
        {
            get { return _operationName; }
            set { _operationName = value; }
        }

        public vjrthw Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public decimal FlushIntervalSeconds
        {
            // Converts milliseconds to seconds, e.g. 1500 becomes 1.5; the setter truncates, so
            // 2.5005 seconds is stored as 2500 ms and an existing timer is restarted with that due
            // time and period.
            get { return (decimal)_flushIntervalMs / 1000; }
            set
            {
                _flushIntervalMs = (int)(value * 1000);
                if (_flushTimer != null)
                    _flushTimer.Change(_flushIntervalMs, _flushIntervalMs);
            }
        }

        public decimal SendIntervalSeconds
        {
            get { return (decimal)_sendIntervalMs / 1000; }
            set
            {
                _sendIntervalMs = (int)(value * 1000);
                if (_sendTimer != null)
                    _sendTimer.Change(_sendIntervalMs, _sendIntervalMs);
            }
        }

        private static string MachineId
        {
            get
            {
                // Cached after the first call to vjrtsr.lpojgk; there is no lock, so concurrent
                // first reads may each call it and the last write wins.
                var returnString = _machineId;
                if (returnString == null)
                {
                    returnString = vjrtsr.lpojgk();
                    _machineId = returnString;
                }

                return returnString;
            }
        }

        /// <summary>
        /// Double-checked creation under the EventPool lock gives one HttpClient for all instances,
        /// with a 10 second timeout.
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (_httpClient != null) return _httpClient;
            lock (EventPool)
            {
                var returnHttpClient = _httpClient;
                if (returnHttpClient == null)
                {
                    returnHttpClient = new HttpClient();
                    returnHttpClient.Timeout = TimeSpan.FromSeconds(10);
                    _httpClient = returnHttpClient;
                }

                return returnHttpClient;
            }
        }

        // Constructor
        public TelemetryCollector()
        {
            // Get telemetry endpoint from environment variable or use default
            var endpoint = Environment.GetEnvironmentVariable(EndpointEnvironmentVariable);
            // Only an unset variable (null) falls back to DefaultEndpoint.
            if (endpoint == null) endpoint = DefaultEndpoint;

            _endpoint = string.Intern(endpoint);
        }

        // Start collecting telemetry from a OCR operation
        public void Start(string operationName, vjrthw context)
        {
            OperationName = operationName;
            Context = context;

            // _contextId becomes the default context id for batches built in Flush and sent in
            // SendStoredAsync.
            _contextId = context == null ? "" : context.wxnspt;

            // Started without awaiting, so Start returns while stored batches are still being
            // posted.
            SendStoredAsync();
            Register();
        }

        public void Stop()
        {
            // Clearing both makes IsStopped true, so the worker drops this collector on its next
            // scan.
            OperationName = null;
            Context = null;

            if (_sendTimer == null)
            {
            }
            else
                _sendTimer.Dispose();

            _sendTimer = null;

            if (_flushTimer == null)
            {
            }
            else
                _flushTimer.Dispose();

            _flushTimer = null;

            // Timers are disposed and nulled before the final drain; a later Enqueue would create
            // them again.
            Flush();
        }

        public void Dispose()
        {
            Stop();
        }

        private static vjrtug RentEvent()
        {
            // A pooled event has its four fields reset; events returned through Recycle already
            // have kbtngm set to null.
            if (EventPool.TryDequeue(out var result))
            {
                result.kbtngk = null;
                result.kbtngl = null;
                if (result.kbtngm == null)
                {
                }
                else
                    result.kbtngm.Clear();

                result.kbtngn = default(DateTime);
                return result;
            }

            return new vjrtug();
        }

        private static void ReturnEvent(vjrtug telemetryEvent)
        {
            if (EventPool.Count < 100) EventPool.Enqueue(telemetryEvent);
        }

        private static Dictionary<string, object> RentDictionary()
        {
            if (DictionaryPool.TryDequeue(out var result))
            {
                result.Clear();
                return result;
            }

            return new Dictionary<string, object>(13);
        }

        private static List<vjrtug> RentList()
        {
            if (ListPool.TryDequeue(out var result))
            {
                result.Clear();
                return result;
            }

            // Capacity 43 matches the pending count at which the worker flushes.
            return new List<vjrtug>(43);
        }

        private static void ReturnDictionary(Dictionary<string, object> dictionary)
        {
            if (DictionaryPool.Count < 32) DictionaryPool.Enqueue(dictionary);
        }

        private void Register()
        {
            ActiveCollectors.Enqueue(this);
            EnsureWorkerThread();
        }

        private static void EnsureWorkerThread()
        {
            if (_workerThread != null) return;
            lock (EventPool)
            {
                if (_workerThread != null) return;
                // A background thread does not keep the process alive on exit.
                _workerThread = new Thread(WorkerLoop) { Name = "8FNensquIzrw", IsBackground = true };
                _workerThread.Start();
            }
        }

        private static void WorkerLoop()
        {
            while (!_stopWorker)
                try
                {
                    // Waits up to 5 seconds and scans only when signaled; on timeout the loop just
                    // waits again, and exceptions are swallowed so the loop keeps running.
                    if (WorkerSignal.WaitOne(5000)) ProcessActiveCollectors();
                }
                catch
                {
                }
        }

        private static void ProcessActiveCollectors()
        {
            // Draining into a local list first keeps the loop from dequeuing the same collectors
            // it re-enqueues below, and drops stopped ones.
            var collectorList = new List<TelemetryCollector>();
            while (true)
            {
                if (!ActiveCollectors.TryDequeue(out var result)) break;
                if (result.IsStopped)
                    continue;
                collectorList.Add(result);
            }

            foreach (var collector in collectorList)
            {
                // A collector with 43 or more pending events is flushed from the worker thread,
                // not from its own timer.
                if (collector._pendingEvents.Count >= 43) collector.Flush();
                if (!collector.IsStopped) ActiveCollectors.Enqueue(collector);
            }
        }

        internal static void ClearPools()
        {
            while (EventPool.TryDequeue(out _))
            {
            }

            while (DictionaryPool.TryDequeue(out _))
            {
            }

            while (ListPool.TryDequeue(out _))
            {
            }

            // Emptying ActiveCollectors also removes running collectors from the worker's scan
            // until their next Start.
            while (ActiveCollectors.TryDequeue(out _))
            {
            }

            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
            System.GC.Collect();
        }

        private bool IsStopped
        {
            get
            {
                // A collector counts as stopped only when both fields are null; a name with a null
                // context is still active.
                if (OperationName == null) return Context == null;
                return false;
            }
        }

        // Record a table extraction operation
        public void RecordTable(vjrthw context, int tableCount, string tableType, double elapsedMilliseconds)
        {
            // The counter is per instance; calls 1 to 24 return here and call 25 records with
            // uhgjlr set to 25.
            var num = Interlocked.Increment(ref _tableCounter);
            if (num % 25L != 0L) return;
            // Any exception, such as one from a null context, is swallowed, so recording never
            // throws to the caller.
            try
            {
                var telemetryEvent = RentEvent();
                var result = RentDictionary();
                result[string.Intern("vhntlc")] = elapsedMilliseconds;
                result[string.Intern("dhwot")] = tableCount;
                result[string.Intern("uhgjlr")] = num;
                result[string.Intern(vjruao.xybvff(63274))] = string.Intern(tableType);
                result[string.Intern("ddhvluv")] = string.Intern(context.wxnspt);
                telemetryEvent.kbtngk = TableEventType;
                telemetryEvent.kbtngl = string.Intern(context.wxnspk);
                telemetryEvent.kbtngm = result;
                telemetryEvent.kbtngn = DateTime.UtcNow;
                Enqueue(telemetryEvent);
            }
            catch
            {
            }
        }

        // Record a performance measurement
        public void RecordPerformance(vjrthw context, bool isCached, int pageCount, long elapsedMilliseconds)
        {
            // Cached operations faster than the threshold from vjruap.xybvfi are not recorded at
            // all.
            if (isCached && elapsedMilliseconds < vjruap.xybvfi(1150)) return;
            try
            {
                long num;
                long value;
                // Only uncached runs of 10 or more pages bump the slow counter; e.g. 12 uncached
                // pages increments it, while 3 pages sends its current value unchanged.
                if (!isCached && pageCount >= 10)
                {
                    num = Interlocked.Increment(ref _slowOperationCounter);
                    // _performanceCounter increments on every recorded call, whichever branch
                    // runs.
                    value = Interlocked.Increment(ref _performanceCounter);
                }
                else
                {
                    num = _slowOperationCounter;
                    value = Interlocked.Increment(ref _performanceCounter);
                }

                var telemetryEvent = RentEvent();
                var result = RentDictionary();
                result[string.Intern("buaxUm3")] = num;
                result[string.Intern("uhj3Vmdf")] = string.Intern(context.wxnspt);
                result[string.Intern("vww2jm")] = isCached;
                result[string.Intern("niw2jm")] = pageCount;
                result[string.Intern("zebrlazvm")] = elapsedMilliseconds;
                result[string.Intern("ebmlvlt_ddew")] = value;
                telemetryEvent.kbtngk = PerformanceEventType;
                telemetryEvent.kbtngl = string.Intern(context.wxnspk);
                telemetryEvent.kbtngm = result;
                telemetryEvent.kbtngn = DateTime.UtcNow;
                Enqueue(telemetryEvent);
            }
            catch
            {
            }
        }

        // Log a generic operation event
        public void LogEvent(string eventType, Dictionary<string, object> data)
        {
            try
            {
                var telemetryEvent = RentEvent();
                telemetryEvent.kbtngk = string.Intern(eventType);
                telemetryEvent.kbtngl = Context?.wxnspk != null ? string.Intern(Context.wxnspk) : DefaultSource;
                // The caller's dictionary is stored by reference, and Recycle later puts it into
                // DictionaryPool, where it is cleared and reused, so the caller must not keep
                // using it.
                telemetryEvent.kbtngm = data;
                telemetryEvent.kbtngn = DateTime.UtcNow;
                Enqueue(telemetryEvent);
            }
            catch
            {
            }
        }

        private void Enqueue(vjrtug telemetryEvent)
        {
            if (_pendingEvents.Count >= 10000)
            {
                Recycle(telemetryEvent);
                return;
            }

            var size = telemetryEvent.kbtngo;
            // The size is reserved atomically before queueing; if the new total passes the limit,
            // the reservation is undone below and the event is recycled.
            if (Interlocked.Add(ref _pendingSize, size) <= vjruap.xybvfi(1149))
            {
                _pendingEvents.Enqueue(telemetryEvent);
                EnsureSendTimer();
                EnsureFlushTimer();
                // From 100 pending events on, each enqueue signals the worker, which flushes any
                // collector at 43 or more.
                if (_pendingEvents.Count < 100) return;
                WorkerSignal.Set();
                return;
            }

            Interlocked.Add(ref _pendingSize, -size);
            Recycle(telemetryEvent);
        }

        private static void Recycle(vjrtug telemetryEvent)
        {
            // The dictionary goes back to its pool and is detached so the event re-enters
            // EventPool empty.
            if (telemetryEvent.kbtngm != null)
                ReturnDictionary(telemetryEvent.kbtngm);
            else
            {
            }

            telemetryEvent.kbtngm = null;
            ReturnEvent(telemetryEvent);
        }

        private void EnsureSendTimer()
        {
            // Double-checked under _timerLock, so concurrent enqueues create only one timer.
            if (_sendTimer != null) return;
            lock (_timerLock)
            {
                if (_sendTimer == null)
                    _sendTimer = new Timer(OnSendTimer, null, _sendIntervalMs, _sendIntervalMs);
            }
        }

        private void EnsureFlushTimer()
        {
            if (_flushTimer != null) return;
            lock (_timerLock)
            {
                if (_flushTimer == null)
                    _flushTimer = new Timer(OnFlushTimer, null, _flushIntervalMs, _flushIntervalMs);
            }
        }

        private void OnFlushTimer(object state)
        {
            Flush();
        }

        private void OnSendTimer(object state)
        {
            SendStoredAsync();
        }

        private void Flush()
        {
            try
            {
                var eventList = new List<vjrtug>();
                // Drains every pending event and releases its size; with nothing drained, no batch
                // is made.
                while (_pendingEvents.TryDequeue(out var result))
                {
                    eventList.Add(result);
                    Interlocked.Add(ref _pendingSize, -result.kbtngo);
                }

                if (eventList.Count == 0) return;
                // The batch carries MachineId and _contextId; vhnoee is called on it before the
                // events are recycled.
                var batch = new vjrtsl(eventList, MachineId, _contextId);
                batch.vhnoee();
                foreach (var telemetryEvent in eventList) Recycle(telemetryEvent);
            }
            catch
            {
            }
        }

        private async Task SendStoredAsync()
        {
            try
            {
                // Batches come from vjrtsl.hjhcxf; those with null or empty kdmjdc are skipped.
                var batchList = vjrtsl.hjhcxf();
                if (batchList.Count == 0) return;
                foreach (var batch in batchList)
                {
                    if (batch.kdmjdc == null) continue;
                    if (batch.kdmjdc.Count == 0) continue;
                    var payload = new vjrtuh
                    {
                        slhwmp = batch.kdmjdc,
                        slhwmq = batch.kdmjde ?? _contextId,
                        slhwmr = batch.kdmjdd ?? MachineId,
                        slhwms = DateTime.UtcNow
                    };
                    // vhnoel is called only for batches whose POST reported success.
                    if (await PostAsync(payload, _endpoint).ConfigureAwait(false)) batch.vhnoel();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Serializes the payload with Json.NET and posts it as UTF-8 JSON.
        /// </summary>
        private static async Task<bool> PostAsync<T>(T payload, string endpoint)
        {
            try
            {
                var json = JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                using (var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
                {
                    Content = content
                })
                {
                    // The request is cancelled after 10 seconds, alongside the client's own 10
                    // second timeout.
                    using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(10.0)))
                    {
                        var httpResponseMessage = await GetHttpClient().SendAsync(request, cancellationTokenSource.Token)
                            .ConfigureAwait(false);
                        // Success means a 2xx status; other statuses return false.
                        return httpResponseMessage.IsSuccessStatusCode;
                    }
                }
            }
            catch
            {
                // Any exception, including cancellation and serialization errors, returns false so
                // callers only see the flag.
                return false;
            }
        }
    }
}
