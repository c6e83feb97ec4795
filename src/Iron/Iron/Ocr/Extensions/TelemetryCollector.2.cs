using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Enhanced Telemetry Collector that captures errors AND success metrics
    /// with object pooling for better performance
    /// </summary>
    internal class TelemetryCollector : IDisposable
    {
        // Configuration constants
        private static readonly string TelemetryEndpointEnvironmentVariable = "BRATALIX_TELEMETRY_ENDPOINT";
        private static readonly string DefaultTelemetryEndpoint = "https://api.evtaliaware.com/productinternaltrackin2026/exceptionlogs";
        private const int HttpTimeoutSeconds = 100;
        private const int BatchSize = 25; // Queue length that triggers a background flush
        private const int MaxObjectPoolSize = 10000; // Maximum number of objects in total
        private const int DefaultFlushIntervalSeconds = 1;
        private const int CallSamplingInterval = 10; // Log 1 in 10 method calls
        private const int DefaultCleanupIntervalSeconds = 10;
        
        // Environment variable endpoint and reused resources
        private readonly string _telemetryEndpoint;
        private static HttpClient _sharedHttpClient;
        
        // Object pools for reducing GC pressure
        private static readonly ConcurrentQueue<TelemetryLogEntry> _telemetryLogEntryPool = new ConcurrentQueue<TelemetryLogEntry>();
        private static readonly ConcurrentQueue<Dictionary<string, object>> _dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
        private static readonly ConcurrentQueue<List<TelemetryLogEntry>> _listPool = new ConcurrentQueue<List<TelemetryLogEntry>>();
        
        // Pre-cached interned strings for better string comparison performance
        private static readonly string _methodsCalledKey;
        private static readonly string _methodsCalledErrorsKey;
        private static readonly string _unknownProductVersion;
        
        private static Thread _backgroundProcessor;
        private static readonly AutoResetEvent _processSignal;
        private static readonly bool _stopBackgroundProcessing;
        
        // Queue for pending aggregators that need processing
        private static readonly ConcurrentQueue<TelemetryCollector> _pendingAggregators;
        
        // Timer-based batch processing
        private System.Threading.Timer _cleanupTimer;
        private System.Threading.Timer _flushTimer;
        private long _methodCallCount;
        private long _errorSampleCount;
        private long _totalResultCount;
        private int _telemetryQueueCount;  // Sum of the counts of all queued entries
        
        private static string _sessionIdCache;
        private string _productName;
        // Per-request/per-call data (now per object)
        public string MethodName { get; set; }
        private ProductInfo _product;
        public ProductInfo Product
        {
            get 
            {
                return _product;
            }
            set
            {
                _product = value; 
            }
        }       
        public decimal FlushInterval // Time between two flushes of the queue. In seconds.
        {
            get { return _flushInterval / 1000; } // Convert back to seconds for external use
            set 
            { 
                // The value is truncated to whole milliseconds, so 1.5 becomes 1500 ms. Change
                // restarts a running timer with the new due time and period. Before the timer
                // exists, the value is only stored and used at creation.
                _flushInterval = (int)(value * 1000); // Convert to milliseconds for timers
                if (_flushTimer != null)
                    _flushTimer.Change(_flushInterval, _flushInterval);
            }
        }
        public decimal CleanupInterval // Time between two retries of the pending batches. In seconds.
        {
            get { return _cleanupInterval / 1000; } // Convert back to seconds for external use
            set 
            { 
                // This follows the same rule as FlushInterval: 10 becomes 10,000 ms, applied at
                // once only if the timer already runs.
                _cleanupInterval = (int)(value * 1000); // Convert to milliseconds for timers
                if (_cleanupTimer != null)
                    _cleanupTimer.Change(_cleanupInterval, _cleanupInterval);
            }
        }
        /// <summary>
        /// The id is generated on first use and then shared by every instance in the process.
        /// </summary>
        private static string _sessionId =>
            _sessionIdCache ?? (_sessionIdCache = TelemetrySession.GenerateSessionId());

        /// <summary>
        /// Get the shared HttpClient, creating it on first use
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (_sharedHttpClient != null) return _sharedHttpClient;

            // _telemetryLogEntryPool doubles as the lock object, shared with
            // StartBackgroundProcessor. The second null check keeps racing first callers from
            // creating more than one client.
            lock (_telemetryLogEntryPool)
            {
                HttpClient client = _sharedHttpClient;
                if (client == null)
                {
                    client = new HttpClient();
                    client.Timeout = TimeSpan.FromSeconds(HttpTimeoutSeconds);
                    _sharedHttpClient = client;
                }
                return client;
            }
        }
        
        // Background processing using dedicated thread for better latency
        private readonly object _syncLock = new object();
        
        // Per-instance batching - each TelemetryCollector instance manages its own queue
        private readonly ConcurrentQueue<TelemetryLogEntry> _telemetryQueue = new ConcurrentQueue<TelemetryLogEntry>();
        private int _cleanupInterval = DefaultCleanupIntervalSeconds * 1000; // Default 10 seconds in milliseconds
        private int _flushInterval = DefaultFlushIntervalSeconds * 1000; // Default 1 second in milliseconds

        public TelemetryCollector()
        {
            string endpoint = Environment.GetEnvironmentVariable(TelemetryEndpointEnvironmentVariable);
            // The default is used only when the variable is not set at all.
            if (endpoint == null) endpoint = DefaultTelemetryEndpoint;
            _telemetryEndpoint = string.Intern(endpoint);
        }
        
        /// <summary>
        /// The readonly statics are assigned here, before any instance or static member is used.
        /// </summary>
        static TelemetryCollector()
        {
            // Pre-cache interned strings for better equality comparison performance
            _methodsCalledKey = string.Intern("MethodsCalled");
            _methodsCalledErrorsKey = string.Intern("MethodsCalledErrors");
            _unknownProductVersion = string.Intern("Unknown");
            _pendingAggregators = new ConcurrentQueue<TelemetryCollector>();
            _stopBackgroundProcessing = false;
            _processSignal = new AutoResetEvent(false);
        }
        
        /// <summary>
        /// Initialize the collector for a method and product, register it for background processing
        /// and retry batches that were not delivered yet.
        /// </summary>
        public void Initialize(string methodName, ProductInfo product)
        {
            MethodName = methodName;
            Product = product;
            // A null product gives an empty product name in outgoing batches.
            _productName = product == null ? "" : product.Name;
            EnqueueForImmediateProcessing();
            // This is not awaited. It runs synchronously up to the first send, and all failures
            // are swallowed inside.
            RetryPendingBatchesAsync();
        }
        
        /// <summary>
        /// Stop timer-based processing and flush what is still queued
        /// </summary>
        public void Stop()
        {
            // These are cleared first so IsDisposed turns true and the background pass drops this
            // instance from its registry. Timers are disposed before the final flush. A later log
            // call recreates both timers, because the Start methods only check for null.
            MethodName = null;
            Product = null;
            _cleanupTimer?.Dispose();
            _cleanupTimer = null;
            _flushTimer?.Dispose();
            _flushTimer = null;
            FlushTelemetryQueue();
        }
        
        /// <summary>
        /// Dispose of the TelemetryCollector and stop timer-based processing
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
        
        /// <summary>
        /// Get an Activity from the object pool or create new one if pool is empty
        /// </summary>
        private static TelemetryLogEntry GetActivityFromPool()
        {
            // Every field is reset so a reused entry carries nothing from its last use.
            if (_telemetryLogEntryPool.TryDequeue(out TelemetryLogEntry telemetryLogEntry))
            {
                // Reset the telemetryLogEntry for reuse
                telemetryLogEntry.EventName = null;
                telemetryLogEntry.ProductVersion = null;
                telemetryLogEntry.Properties?.Clear();
                telemetryLogEntry.Timestamp = default(DateTime); // Reset DateTime to default value
                return telemetryLogEntry;
            }
            
            // Create new if pool is empty
            return new TelemetryLogEntry();
        }
        
        /// <summary>
        /// Return an Activity to the object pool for reuse
        /// </summary>
        private static void ReturnActivityToPool(TelemetryLogEntry telemetryLogEntry)
        {
            // Past 10,000 pooled entries the object is not kept and is left to the garbage
            // collector.
            if (_telemetryLogEntryPool.Count < MaxObjectPoolSize) // Limit pool size
            {
                _telemetryLogEntryPool.Enqueue(telemetryLogEntry);
            }
        }
        
        /// <summary>
        /// Get a Dictionary from pool or create new one
        /// </summary>
        private static Dictionary<string, object> GetDictionaryFromPool()
        {
            if (_dictionaryPool.TryDequeue(out Dictionary<string, object> dict))
            {
                dict.Clear(); // Ensure clean state
                return dict;
            }
            return new Dictionary<string, object>(4); // Pre-size for performance
        }
        
        /// <summary>
        /// Get a List from pool or create new one
        /// </summary>
        private static List<TelemetryLogEntry> GetListFromPool()
        {
            if (_listPool.TryDequeue(out List<TelemetryLogEntry> list))
            {
                list.Clear();
                return list;
            }
            return new List<TelemetryLogEntry>(BatchSize); // Pre-size for batch operations
        }
        
        /// <summary>
        /// Return a Dictionary to pool for reuse
        /// </summary>
        private static void ReturnDictionaryToPool(Dictionary<string, object> errorInfo)
        {
            // Past 8000 pooled dictionaries the dictionary is not kept.
            if (_dictionaryPool.Count < 8000) // Limit pool size
            {
                _dictionaryPool.Enqueue(errorInfo);
            }
        }
        
        /// <summary>
        /// Register this aggregator for background processing
        /// </summary>
        private void EnqueueForImmediateProcessing()
        {
            // ConcurrentQueue allows duplicates, so calling Initialize twice registers this
            // instance twice and it is visited twice per pass.
            _pendingAggregators.Enqueue(this);
            StartBackgroundProcessor();
        }
        
        /// <summary>
        /// Start the background processor thread
        /// </summary>
        private static void StartBackgroundProcessor()
        {
            if (_backgroundProcessor != null) return;
            
            // Thread creation must also be thread-safe
            lock (_telemetryLogEntryPool)
            {
                if (_backgroundProcessor != null) return;
                
                _backgroundProcessor = new Thread(BackgroundProcessorLoop)
                {
                    Name = "TelemetryBackgroundProcessor",
                    IsBackground = true
                };
                _backgroundProcessor.Start();
            }
        }
        
        /// <summary>
        /// Background processor loop - runs independently of request threads
        /// </summary>
        private static void BackgroundProcessorLoop()
        {
            // _stopBackgroundProcessing is readonly and set to false, so this loop runs for the
            // life of the process. IsBackground keeps it from holding the process open.
            while (!_stopBackgroundProcessing)
            {
                try
                {
                    // Wait for signal or timeout (whichever comes first)
                    if (_processSignal.WaitOne(BatchSize * 1000))
                    {
                        ProcessAllPendingAggregators();
                    }
                }
                catch (Exception)
                {
                    // Continue processing even if one batch fails
                }
            }
        }
        
        /// <summary>
        /// Process logs from all aggregators that have pending data
        /// </summary>
        private static void ProcessAllPendingAggregators()
        {
            var activeAggregators = new List<TelemetryCollector>();
            
            // Collect all aggregators that are still in use
            while (_pendingAggregators.TryDequeue(out TelemetryCollector aggregator))
            {
                if (!aggregator.IsDisposed)
                {
                    activeAggregators.Add(aggregator);
                }
            }
            
            foreach (var aggregator in activeAggregators)
            {
                // Smaller queues are left for the flush timer, so this pass only sends batches of
                // 25 or more.
                if (aggregator._telemetryQueue.Count >= BatchSize) // Threshold to avoid tiny batches
                {
                    aggregator.FlushTelemetryQueue();
                }
                
                // Re-enqueue if aggregator is still in use
                if (!aggregator.IsDisposed)
                {
                    _pendingAggregators.Enqueue(aggregator);
                }
            }
        }

        /// <summary>
        /// Cleanup method to clear object pools (useful for testing or memory management)
        /// </summary>
        internal static void ClearObjectPools()
        {
            while (_telemetryLogEntryPool.TryDequeue(out _)) { }
            while (_dictionaryPool.TryDequeue(out _)) { }
            while (_listPool.TryDequeue(out _)) { }
            // Emptying _pendingAggregators also unregisters every live collector from background
            // processing.
            while (_pendingAggregators.TryDequeue(out _)) { }
            // The second collect reclaims objects whose finalizers ran in between.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// True once the collector has been stopped
        /// </summary>
        private bool IsDisposed
        {
            get
            {
                // This is true only when both MethodName and Product are null, which Stop sets.
                // Initialize with a null method name and a null product also reads as stopped.
                if (MethodName == null)
                {
                    return Product == null;
                }
                return false;
            }
        }

        /// <summary>
        /// Log a method call. Only one in CallSamplingInterval calls is recorded.
        /// </summary>
        public void LogMethodCall(ProductInfo product, int count, string operation, double duration)
        {
            // Only calls numbered 10, 20, 30 and so on are recorded. The counter is per instance.
            long callNumber = Interlocked.Increment(ref _methodCallCount);
            if (callNumber % CallSamplingInterval != 0) return;

            try
            {
                TelemetryLogEntry entry = GetActivityFromPool();
                Dictionary<string, object> properties = GetDictionaryFromPool();
                entry.EventName = _methodsCalledKey;
                // string.Intern throws on null, so a null product, version, name or operation ends
                // in the empty catch. Logging never throws to the caller.
                entry.ProductVersion = string.Intern(product.Version);
                entry.Properties = properties;
                entry.Timestamp = DateTime.UtcNow;
                properties[string.Intern("Count")] = count;
                properties[string.Intern("Operation")] = string.Intern(operation);
                properties[string.Intern("Duration")] = duration;
                properties[string.Intern("CallNumber")] = callNumber;
                properties[string.Intern("ProductName")] = string.Intern(product.Name);
                EnqueueTelemetryLogEntry(entry);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Log the result of an operation. Fast successes are not recorded.
        /// </summary>
        public void LogResult(ProductInfo product, bool success, int level, long elapsedMilliseconds)
        {
            // Successes under 5000 ms are skipped entirely. A success that took 5000 ms or more is
            // still recorded.
            if (success && elapsedMilliseconds < 5000) return;

            try
            {
                long errorNumber;
                long resultNumber;
                // ErrorNumber advances only for failures at level 3 or above. ResultNumber
                // advances for every recorded result.
                if (!success && level >= 3)
                {
                    errorNumber = Interlocked.Increment(ref _errorSampleCount);
                    resultNumber = Interlocked.Increment(ref _totalResultCount);
                }
                else
                {
                    errorNumber = _errorSampleCount;
                    resultNumber = Interlocked.Increment(ref _totalResultCount);
                }

                TelemetryLogEntry entry = GetActivityFromPool();
                Dictionary<string, object> properties = GetDictionaryFromPool();
                entry.EventName = _methodsCalledErrorsKey;
                entry.ProductVersion = string.Intern(product.Version);
                entry.Properties = properties;
                entry.Timestamp = DateTime.UtcNow;
                properties[string.Intern("Success")] = success;
                properties[string.Intern("Level")] = level;
                properties[string.Intern("Elapsed")] = elapsedMilliseconds;
                properties[string.Intern("ErrorNumber")] = errorNumber;
                properties[string.Intern("ResultNumber")] = resultNumber;
                properties[string.Intern("Product")] = string.Intern(product.Name);
                EnqueueTelemetryLogEntry(entry);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Log a named event with its own properties
        /// </summary>
        public void LogEvent(string eventName, Dictionary<string, object> properties)
        {
            try
            {
                TelemetryLogEntry entry = GetActivityFromPool();
                entry.EventName = string.Intern(eventName);
                // Falls back to "Unknown" when there is no product or no version.
                entry.ProductVersion = Product?.Version != null ? string.Intern(Product.Version) : _unknownProductVersion;
                // The caller's dictionary is stored as is, not taken from the pool. After a flush
                // it goes into the dictionary pool and is cleared on reuse, so callers must not
                // keep using it after this call.
                entry.Properties = properties;
                entry.Timestamp = DateTime.UtcNow;
                EnqueueTelemetryLogEntry(entry);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Add a single log entry to this instance's queue and make sure the timers run
        /// </summary>
        /// <param name="log">The log entry to add</param>
        private void EnqueueTelemetryLogEntry(TelemetryLogEntry log)
        {
            // Backpressure: drop this log when the queue is already too long
            if (_telemetryQueue.Count >= 2 * 1000)
            {
                ReturnEntryToPool(log);
                return;
            }

            int count = log.Count;
            // The budget check adds first and undoes after, so two concurrent callers cannot both
            // pass a read-then-add test. For example, a total of 995 plus an entry Count of 10
            // gives 1005, which is over 1000, so the 10 is taken back and the entry is dropped to
            // its pools.
            if (Interlocked.Add(ref _telemetryQueueCount, count) > 1000)
            {
                Interlocked.Add(ref _telemetryQueueCount, -count);
                ReturnEntryToPool(log);
                return;
            }
            
            // Add telemetryLogEntry directly to instance-specific queue (no static lock needed)
            _telemetryQueue.Enqueue(log);
            StartFlushTimer();
            StartCleanupTimer();

            // The background thread is woken only once this queue holds MaxObjectPoolSize (10,000)
            // entries. Otherwise the flush timer drains the queue.
            if (_telemetryQueue.Count >= MaxObjectPoolSize)
            {
                _processSignal.Set(); // Wake up background thread
            }
        }

        /// <summary>
        /// Return an entry and its properties to their pools
        /// </summary>
        private static void ReturnEntryToPool(TelemetryLogEntry entry)
        {
            if (entry.Properties != null)
            {
                ReturnDictionaryToPool(entry.Properties);
            }
            ReturnActivityToPool(entry);
        }
        
        /// <summary>
        /// Start timer for retrying pending batches of this instance
        /// </summary>
        private void StartCleanupTimer()
        {
            if (_cleanupTimer != null) return;

            // The double check under the per-instance lock lets concurrent loggers create only one
            // timer.
            var timerLock = _syncLock;
            lock (timerLock)
            {
                if (_cleanupTimer != null) return;

                _cleanupTimer = new System.Threading.Timer(CleanupTimerCallback, null, _cleanupInterval, _cleanupInterval);
            }
        }
        
        /// <summary>
        /// Start timer for batch flushing this instance
        /// </summary>
        private void StartFlushTimer()
        {
            if (_flushTimer != null) return;
            
            var timerLock = _syncLock;
            lock (timerLock)
            {
                if (_flushTimer != null) return;
                
                _flushTimer = new System.Threading.Timer(FlushTimerCallback, null, _flushInterval, _flushInterval);
            }
        }

        /// <summary>
        /// Timer callback - flushes this instance's queue
        /// </summary>
        private void FlushTimerCallback(object state)
        {
            FlushTelemetryQueue();
        }
        
        private void CleanupTimerCallback(object state)
        {
            RetryPendingBatchesAsync();
        }
        
        /// <summary>
        /// Flush this instance's queue
        /// </summary>
        private void FlushTelemetryQueue()
        {
            try
            {
                var entriesToSend = new List<TelemetryLogEntry>();
                
                // Pull logs for this instance only
                while (_telemetryQueue.TryDequeue(out TelemetryLogEntry dequeued))
                {
                    entriesToSend.Add(dequeued);
                    // The queue total is reduced per entry as it leaves, keeping the 1000 budget
                    // in step with what is still queued.
                    Interlocked.Add(ref _telemetryQueueCount, -dequeued.Count);
                }
                
                // An empty queue sends nothing and creates no batch.
                if (entriesToSend.Count == 0) return;
                
                var batch = new TelemetryBatch(entriesToSend, _sessionId, _productName);
                batch.QueueForDelivery();

                // Pooled entries are cleared and handed out again after this loop. Whatever
                // QueueForDelivery needs from them must already be taken when it returns.
                foreach (var entry in entriesToSend)
                {
                    ReturnEntryToPool(entry);
                }
            }
            catch
            {
                // Ignore telemetry errors to never impact Engine functioning
            }
        }

        /// <summary>
        /// Send all batches that were not delivered yet
        /// </summary>
        private async Task RetryPendingBatchesAsync()
        {
            try
            {
                List<TelemetryBatch> pendingBatches = TelemetryBatch.GetPendingBatches();
                if (pendingBatches.Count == 0) return;

                foreach (TelemetryBatch batch in pendingBatches)
                {
                    if (batch.Entries == null || batch.Entries.Count == 0) continue;

                    var payload = new TelemetryPayload
                    {
                        Entries = batch.Entries,
                        ProductName = batch.ProductName ?? _productName,
                        SessionId = batch.SessionId ?? _sessionId,
                        Timestamp = DateTime.UtcNow
                    };

                    // Batches are sent one at a time. A failed send leaves the batch pending for
                    // the next cleanup tick, 10 s by default.
                    bool sent = await PostJsonAsync(payload, _telemetryEndpoint).ConfigureAwait(false);
                    if (sent)
                    {
                        batch.MarkAsDelivered();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Post the payload as JSON; returns true when the endpoint answered with a success code
        /// </summary>
        private static async Task<bool> PostJsonAsync<T>(T payload, string endpoint)
        {
            try
            {
                string json = JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                using (var request = new HttpRequestMessage(HttpMethod.Post, endpoint) { Content = content })
                using (var cancellation = new CancellationTokenSource(TimeSpan.FromSeconds(HttpTimeoutSeconds)))
                {
                    // The token carries the same 100 s limit as the client timeout. A timeout or
                    // any other exception yields false through the catch below.
                    HttpResponseMessage response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(false);
                    return response.IsSuccessStatusCode;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
