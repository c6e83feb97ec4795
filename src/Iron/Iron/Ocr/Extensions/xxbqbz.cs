/*
 * Collects usage and result events into a per-instance queue, hands them to xxbqcc as batches, and
 * posts stored batches as JSON over HTTP. The recording methods (cwycoi, cwycoj, cwycok) rent
 * pooled event objects and dictionaries, fill them, and pass them to Enqueue. Enqueue enforces a
 * length cap and a weight budget, then lazily starts two timers. The flush timer drains the queue
 * into an xxbqcc and calls dulbkw. The send timer posts each batch from xxbqcc.jlxlxk and calls
 * dulbld on success. Pools, the HttpClient, the background worker and the instance registry are
 * static, so every instance shares them.
 */
using Iron.Ocr.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    internal class xxbqbz : IDisposable
    {
        /// <summary>
        /// Names the environment variable the constructor reads; when it is unset, defaultEndpoint
        /// becomes the POST target.
        /// </summary>
        private static readonly string endpointVariable = xxbqje.qidotz(50282);
        private static readonly string defaultEndpoint = xxbqje.qidotz(50649);
        private readonly string endpoint;
        private readonly object timerLock = new object();
        /// <summary>
        /// Created lazily in GetHttpClient and then shared by every instance.
        /// </summary>
        private static HttpClient httpClient;
        /// <summary>
        /// These pools are static and shared across instances; ReturnEvent and ReturnDictionary cap
        /// their size, so surplus objects are just dropped.
        /// </summary>
        private static readonly ConcurrentQueue<xxbqdr> eventPool = new ConcurrentQueue<xxbqdr>();
        private static readonly ConcurrentQueue<Dictionary<string, object>> dictionaryPool = new ConcurrentQueue<Dictionary<string, object>>();
        private static readonly ConcurrentQueue<List<xxbqdr>> listPool = new ConcurrentQueue<List<xxbqdr>>();
        /// <summary>
        /// Per-instance queue of events waiting for Flush; Enqueue bounds both its length and its
        /// total weight.
        /// </summary>
        private readonly ConcurrentQueue<xxbqdr> pending = new ConcurrentQueue<xxbqdr>();
        private static readonly string usageEventType = string.Intern(xxbqje.qidotz(50220));
        private static readonly string resultEventType = string.Intern(xxbqje.qidotz(50622));
        private static readonly string defaultSource = string.Intern(xxbqje.qidotz(50180));
        private static Thread worker;
        /// <summary>
        /// Auto-reset, so each Set wakes the worker for one CheckInstances pass.
        /// </summary>
        private static readonly AutoResetEvent workSignal = new AutoResetEvent(false);
        private static readonly bool stopRequested = false;
        /// <summary>
        /// Registry the worker scans; an instance that is detached when a pass reaches it is not
        /// re-enqueued and drops out.
        /// </summary>
        private static readonly ConcurrentQueue<xxbqbz> activeInstances = new ConcurrentQueue<xxbqbz>();
        private Timer sendTimer;
        private Timer flushTimer;
        /// <summary>
        /// Both values are passed straight to Timer as due time and period, so they are
        /// milliseconds; jctoxe and jctoxd expose them divided by qidouc(66).
        /// </summary>
        private int sendIntervalMs = xxbqjf.qidouc(1118);
        private int flushIntervalMs = xxbqjf.qidouc(1119);
        /// <summary>
        /// usageCount drives sampling in cwycoi; failureCount and resultCount are running totals
        /// written into result events.
        /// </summary>
        private long usageCount;
        private long failureCount;
        private long resultCount;
        /// <summary>
        /// Running sum of mksyvv over queued events, adjusted atomically on enqueue, rollback and
        /// flush.
        /// </summary>
        private int pendingWeight;
        private static string cachedIdentity;
        private string runtimeName;
        private string key;
        private xxbprn context;
        public string jctoxb { get => key; set => key = value; }
        public xxbprn jctoxc { get => context; set => context = value; }
        /// <summary>
        /// Setting this reschedules a running flush timer at once; if none exists yet, the new
        /// value applies when EnsureFlushTimer creates it.
        /// </summary>
        public decimal jctoxd
        {
            get => (decimal)flushIntervalMs / xxbqjf.qidouc(66);
            set
            {
                // The cast truncates any fraction left after scaling.
                flushIntervalMs = (int)(value * xxbqjf.qidouc(66));
                if (flushTimer != null)
                    flushTimer.Change(flushIntervalMs, flushIntervalMs);
            }
        }
        /// <summary>
        /// Same scheme as jctoxd, applied to the send timer.
        /// </summary>
        public decimal jctoxe
        {
            get => (decimal)sendIntervalMs / xxbqjf.qidouc(66);
            set
            {
                sendIntervalMs = (int)(value * xxbqjf.qidouc(66));
                if (sendTimer != null)
                    sendTimer.Change(sendIntervalMs, sendIntervalMs);
            }
        }
        /// <summary>
        /// Computed once via xxbqch.pmkmul and reused for every batch and payload.
        /// </summary>
        private static string Identity
        {
            get
            {
                if (cachedIdentity == null)
                    cachedIdentity = xxbqch.pmkmul();
                return cachedIdentity;
            }
        }
        /// <summary>
        /// Double-checked locking: the fast path returns the cached client, and the lock makes sure
        /// only one client is built.
        /// </summary>
        private static HttpClient GetHttpClient()
        {
            if (httpClient != null)
                return httpClient;
            lock (eventPool)
            {
                if (httpClient == null)
                {
                    httpClient = new HttpClient();
                    httpClient.Timeout = TimeSpan.FromSeconds(xxbqjf.qidouf(18));
                }
                return httpClient;
            }
        }
        /// <summary>
        /// The endpoint is fixed at construction, so later changes to the environment variable do
        /// not affect this instance.
        /// </summary>
        public xxbqbz()
        {
            string configured = Environment.GetEnvironmentVariable(endpointVariable);
            if (configured == null)
                configured = defaultEndpoint;
            endpoint = string.Intern(configured);
        }
        /// <summary>
        /// Stores key and context and caches the runtime name, which is empty when the context is
        /// null. It then registers with the worker and fires a send of stored batches without
        /// awaiting it; SendPendingBatchesAsync catches its own exceptions.
        /// </summary>
        public void cwycnw(string keyValue, xxbprn contextValue)
        {
            jctoxb = keyValue;
            jctoxc = contextValue;
            runtimeName = contextValue == null ? "" : contextValue.vptexv;
            Register();
            _ = SendPendingBatchesAsync();
        }
        /// <summary>
        /// Clearing both fields first makes IsDetached true, so the worker drops this instance. The
        /// timers are disposed before the final Flush so no further ticks are scheduled. A second
        /// call is harmless, because the timers are already null and Flush returns on an empty
        /// queue.
        /// </summary>
        public void cwycnx()
        {
            jctoxb = null;
            jctoxc = null;
            if (sendTimer == null) { }
            else
            {
                sendTimer.Dispose();
            }
            sendTimer = null;
            if (flushTimer == null) { }
            else
            {
                flushTimer.Dispose();
            }
            flushTimer = null;
            Flush();
        }
        public void Dispose()
        {
            cwycnx();
        }
        /// <summary>
        /// Resets every field so a reused event carries nothing from its previous use.
        /// </summary>
        private static xxbqdr RentEvent()
        {
            xxbqdr item;
            if (eventPool.TryDequeue(out item))
            {
                item.mksyvr = null;
                item.mksyvs = null;
                var properties = item.mksyvt;
                if (properties == null) { }
                else
                {
                    properties.Clear();
                }
                item.mksyvu = default(DateTime);
                return item;
            }
            return new xxbqdr();
        }
        private static void ReturnEvent(xxbqdr item)
        {
            if (eventPool.Count < xxbqjf.qidouc(91))
                eventPool.Enqueue(item);
        }
        private static Dictionary<string, object> RentDictionary()
        {
            Dictionary<string, object> properties;
            if (dictionaryPool.TryDequeue(out properties))
            {
                properties.Clear();
                return properties;
            }
            // New dictionaries are pre-sized with qidouc(13) to avoid growth for typical property
            // counts.
            return new Dictionary<string, object>(xxbqjf.qidouc(13));
        }
        private static List<xxbqdr> RentList()
        {
            List<xxbqdr> list;
            if (listPool.TryDequeue(out list))
            {
                list.Clear();
                return list;
            }
            return new List<xxbqdr>(xxbqjf.qidouc(42));
        }
        private static void ReturnDictionary(Dictionary<string, object> properties)
        {
            if (dictionaryPool.Count < xxbqjf.qidouc(31))
                dictionaryPool.Enqueue(properties);
        }
        private void Register()
        {
            activeInstances.Enqueue(this);
            EnsureWorker();
        }
        /// <summary>
        /// Double-checked start of the single shared worker thread; it takes the same eventPool
        /// lock as GetHttpClient.
        /// </summary>
        private static void EnsureWorker()
        {
            if (worker != null)
                return;
            lock (eventPool)
            {
                if (worker != null)
                    return;
                worker = new Thread(WorkerLoop)
                {
                    Name = xxbqje.qidotz(55740),
                    IsBackground = xxbqjf.qidouc(1) != 0
                };
                worker.Start();
            }
        }
        /// <summary>
        /// A wait timeout only loops again; CheckInstances runs only when signalled. Exceptions are
        /// swallowed so the thread keeps running.
        /// </summary>
        private static void WorkerLoop()
        {
            while (!stopRequested)
            {
                try
                {
                    if (workSignal.WaitOne(xxbqjf.qidouc(52)))
                        CheckInstances();
                }
                catch { }
            }
        }
        /// <summary>
        /// The registry is drained into a local list first, so instances re-enqueued below are not
        /// seen again in this pass; otherwise the loop would never end. Each remaining instance is
        /// flushed once its queue holds at least qidouc(42) events and is re-registered if still
        /// attached.
        /// </summary>
        private static void CheckInstances()
        {
            List<xxbqbz> instances = new List<xxbqbz>();
            while (activeInstances.TryDequeue(out var instance))
            {
                if (!instance.IsDetached)
                {
                    instances.Add(instance);
                }
            }
            foreach (var instance in instances)
            {
                if (instance.pending.Count >= xxbqjf.qidouc(42))
                    instance.Flush();
                if (!instance.IsDetached)
                {
                    activeInstances.Enqueue(instance);
                }
            }
        }
        /// <summary>
        /// Empties every static pool and the registry, then forces a full collection. Instances
        /// registered before this are no longer checked by the worker.
        /// </summary>
        internal static void cwycoh()
        {
            while (eventPool.TryDequeue(out _)) { }
            while (dictionaryPool.TryDequeue(out _)) { }
            while (listPool.TryDequeue(out _)) { }
            while (activeInstances.TryDequeue(out _)) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        private bool IsDetached => jctoxb == null && jctoxc == null;
        /// <summary>
        /// Counts every call but emits an event only when the count is a multiple of qidouc(33):
        /// with a divisor N, only calls N, 2N, 3N produce events. A null source throws inside the
        /// try, so nothing is recorded.
        /// </summary>
        public void cwycoi(xxbprn source, int count, string name, double duration)
        {
            long usage = Interlocked.Increment(ref usageCount);
            if (usage % xxbqjf.qidouc(33) != 0)
                return;
            try
            {
                var item = RentEvent();
                item.mksyvs = string.Intern(source.vptexm);
                item.mksyvu = DateTime.UtcNow;
                var properties = RentDictionary();
                item.mksyvr = usageEventType;
                properties[string.Intern(xxbqje.qidotz(55576))] = count;
                properties[string.Intern(xxbqje.qidotz(55568))] = string.Intern(source.vptexv);
                properties[string.Intern(xxbqje.qidotz(55584))] = usage;
                properties[string.Intern(xxbqje.qidotz(55607))] = duration;
                properties[string.Intern(xxbqje.qidotz(56016))] = string.Intern(name);
                item.mksyvt = properties;
                Enqueue(item);
            }
            catch { }
        }
        /// <summary>
        /// A success faster than qidouc(1120) is skipped; every failure and every slow success is
        /// recorded. failureCount rises only for failures with count at least qidouc(6), while
        /// resultCount rises for each recorded event.
        /// </summary>
        public void cwycoj(xxbprn source, bool success, int count, long elapsed)
        {
            if (success && elapsed < xxbqjf.qidouc(1120))
                return;
            try
            {
                long failures;
                long results;
                if (!success && count >= xxbqjf.qidouc(6))
                {
                    failures = Interlocked.Increment(ref failureCount);
                    results = Interlocked.Increment(ref resultCount);
                }
                else
                {
                    failures = failureCount;
                    results = Interlocked.Increment(ref resultCount);
                }
                var item = RentEvent();
                item.mksyvs = string.Intern(source.vptexm);
                item.mksyvu = DateTime.UtcNow;
                var properties = RentDictionary();
                item.mksyvr = resultEventType;
                properties[string.Intern(xxbqje.qidotz(55823))] = string.Intern(source.vptexv);
                properties[string.Intern(xxbqje.qidotz(56287))] = success;
                properties[string.Intern(xxbqje.qidotz(56288))] = count;
                properties[string.Intern(xxbqje.qidotz(56202))] = failures;
                properties[string.Intern(xxbqje.qidotz(55867))] = results;
                properties[string.Intern(xxbqje.qidotz(56213))] = elapsed;
                item.mksyvt = properties;
                Enqueue(item);
            }
            catch { }
        }
        /// <summary>
        /// The caller's dictionary is attached directly rather than rented. After Flush, Recycle
        /// puts it in dictionaryPool, where it is cleared on the next rent, so callers must not
        /// keep using it. The source falls back to defaultSource when the context or its vptexm is
        /// null.
        /// </summary>
        public void cwycok(string eventType, Dictionary<string, object> properties)
        {
            try
            {
                var item = RentEvent();
                item.mksyvr = string.Intern(eventType);
                item.mksyvs = jctoxc?.vptexm != null ? string.Intern(jctoxc.vptexm) : defaultSource;
                item.mksyvt = properties;
                item.mksyvu = DateTime.UtcNow;
                Enqueue(item);
            }
            catch { }
        }
        /// <summary>
        /// Rejects the event when the queue already holds qidouc(76) items. Weight is reserved with
        /// Interlocked.Add before the check and rolled back on overflow, so concurrent callers
        /// cannot jointly exceed the budget. An accepted event starts both timers. The worker is
        /// signalled once the queue length reaches qidouc(91).
        /// </summary>
        private void Enqueue(xxbqdr item)
        {
            if (pending.Count >= xxbqjf.qidouc(76))
            {
                Recycle(item);
                return;
            }
            int weight = item.mksyvv;
            if (Interlocked.Add(ref pendingWeight, weight) > xxbqjf.qidouc(1119))
            {
                Interlocked.Add(ref pendingWeight, -weight);
                Recycle(item);
                return;
            }
            pending.Enqueue(item);
            EnsureFlushTimer();
            EnsureSendTimer();
            if (pending.Count < xxbqjf.qidouc(91))
                return;
            workSignal.Set();
        }
        /// <summary>
        /// Detaches the dictionary so the event and the dictionary return to their separate pools.
        /// </summary>
        private static void Recycle(xxbqdr item)
        {
            if (item.mksyvt != null)
                ReturnDictionary(item.mksyvt);
            item.mksyvt = null;
            ReturnEvent(item);
        }
        /// <summary>
        /// Double-checked under timerLock; the timer's first tick comes one interval after
        /// creation, not immediately.
        /// </summary>
        private void EnsureSendTimer()
        {
            if (sendTimer != null)
                return;
            lock (timerLock)
            {
                if (sendTimer == null)
                    sendTimer = new Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
            }
        }
        private void EnsureFlushTimer()
        {
            if (flushTimer != null)
                return;
            lock (timerLock)
            {
                if (flushTimer == null)
                    flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
            }
        }
        private void OnFlushTimer(object state) => Flush();
        private void OnSendTimer(object state) => _ = SendPendingBatchesAsync();
        /// <summary>
        /// Drains whatever is queued at that moment, releases its weight and builds an xxbqcc with
        /// the identity and runtime name. It may run at the same time from the timer, the worker or
        /// cwycnx; ConcurrentQueue hands each event to only one caller. Events are recycled only
        /// after dulbkw, so dulbkw must be done with them. If dulbkw throws, the drained events are
        /// neither re-queued nor recycled.
        /// </summary>
        private void Flush()
        {
            try
            {
                var items = new List<xxbqdr>();
                while (pending.TryDequeue(out var item))
                {
                    Interlocked.Add(ref pendingWeight, -item.mksyvv);
                    items.Add(item);
                }
                if (items.Count == 0)
                    return;
                var batch = new xxbqcc(items, Identity, runtimeName);
                batch.dulbkw();
                foreach (var item in items)
                    Recycle(item);
            }
            catch { }
        }

        /// <summary>
        /// Missing runtime name or identity on a batch are filled from this instance. Batches are
        /// posted one at a time, and dulbld is called only after a successful post, so failed
        /// batches stay unmarked for a later send.
        /// </summary>
        private async Task SendPendingBatchesAsync()
        {
            try
            {
                var batches = xxbqcc.jlxlxk();
                if (batches.Count == 0)
                    return;
                foreach (var batch in batches)
                {
                    if (batch.hgwyjh == null || batch.hgwyjh.Count == 0)
                        continue;
                    var payload = new xxbqds
                    {
                        fsygrq = batch.hgwyjh,
                        fsygrr = batch.hgwyjj ?? runtimeName,
                        fsygrs = batch.hgwyji ?? Identity,
                        fsygrt = DateTime.UtcNow
                    };
                    if (await PostAsync(payload, endpoint).ConfigureAwait(false))
                        batch.dulbld();
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies its own cancellation of the same length as the client timeout. It returns true
        /// only for a success status; serialization, network and timeout failures all return false.
        /// </summary>
        private static async Task<bool> PostAsync<T>(T payload, string url)
        {
            try
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                var content = new StringContent(json, System.Text.Encoding.UTF8, xxbqje.qidotz(50467));
                using (var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = content
                })
                using (var cancellation = new CancellationTokenSource(TimeSpan.FromSeconds(xxbqjf.qidouf(18))))
                {
                    var response = await GetHttpClient().SendAsync(request, cancellation.Token).ConfigureAwait(false);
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
