/*
 * Collects events into a per-instance pending queue, capped both by event count and by the summed
 * bbqmcy sizes, and hands them out two ways. A flush timer, and a shared worker thread woken when
 * a queue grows, pass drained events to lnaawl.mcjwfl and then recycle them. A send timer takes
 * the batches returned by lnaawl.jghjof, posts each as JSON to the endpoint and calls mcjwfs on
 * the ones that succeed. Event objects, property dictionaries, the HttpClient, the worker and the
 * instance registry are static and shared by all instances. sbwxuz must run before anything
 * reaches the worker, and sbwxva or Dispose stops the timers and does a last flush.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

internal class lnaawi : IDisposable
{
    private static readonly string endpointVariable;

    private static readonly string defaultEndpoint;

    private const int EventPoolLimit = 100;

    private const int BatchSize = 25;

    private const int FlushIntervalMilliseconds = 10000;

    private const int SampleRate = 1;

    private const int SendTimeoutSeconds = 10;

    private const int RetryLimit = 10;

    /// <summary>
    /// Taken from the environment variable named by endpointVariable when it is set, otherwise from
    /// defaultEndpoint.
    /// </summary>
    private readonly string endpoint;

    private static HttpClient httpClient;

    /// <summary>
    /// Pooled event objects shared by all instances; the pool also serves as the lock object for
    /// starting the worker and creating the HttpClient.
    /// </summary>
    private static readonly ConcurrentQueue<lnaaya> eventPool;

    private static readonly ConcurrentQueue<Dictionary<string, object>> propertiesPool;

    private static readonly ConcurrentQueue<List<lnaaya>> listPool;

    private static readonly string sampleEventName;

    private static readonly string resultEventName;

    private static readonly string defaultSource;

    private static Thread worker;

    private static readonly AutoResetEvent workSignal;

    /// <summary>
    /// Readonly and assigned only in the static constructor, so the value the worker loop tests
    /// stays fixed for the life of the process.
    /// </summary>
    private static readonly bool stopping;

    /// <summary>
    /// Registry the worker walks; an instance is dropped from it once IsReleased turns true.
    /// </summary>
    private static readonly ConcurrentQueue<lnaawi> instances;

    private readonly object timerLock = new object();

    /// <summary>
    /// Events waiting for Flush; its count and pendingSize are the two limits Enqueue checks.
    /// </summary>
    private readonly ConcurrentQueue<lnaaya> pending = new ConcurrentQueue<lnaaya>();

    private Timer sendTimer;

    private Timer flushTimer;

    private long sampleCounter;

    private long successCount;

    private long totalCount;

    /// <summary>
    /// Running sum of bbqmcy over the events in pending, raised in Enqueue and lowered in Flush.
    /// </summary>
    private int pendingSize;

    private static string clientIdentity;

    private string accountKey;

    private string sessionName;

    private lnaalw sessionInfo;

    private int sendInterval = lnabdo.iciglu(1118);

    private int flushInterval = lnabdo.iciglu(1119);

    public string ikgyug
    {
        get
        {
            return sessionName;
        }
        set
        {
            sessionName = value;
        }
    }

    public lnaalw ikgyuh
    {
        get
        {
            return sessionInfo;
        }
        set
        {
            sessionInfo = value;
        }
    }

    /// <summary>
    /// Flush period as a decimal, stored as an int of milliseconds scaled by lnabdo.iciglu(66); the
    /// int cast drops any fraction of a millisecond, and a running timer is rescheduled with the
    /// new value as both due time and period.
    /// </summary>
    public decimal ikgyui
    {
        get
        {
            return (decimal)flushInterval / lnabdo.iciglu(66);
        }
        set
        {
            flushInterval = (int)((decimal)value * new decimal(lnabdo.iciglu(66)));
            if (flushTimer != null)
            {
                flushTimer.Change(flushInterval, flushInterval);
            }
        }
    }

    /// <summary>
    /// Send period, converted and applied to the send timer the same way the flush period is.
    /// </summary>
    public decimal ikgyuj
    {
        get
        {
            return (decimal)sendInterval / lnabdo.iciglu(66);
        }
        set
        {
            sendInterval = (int)((decimal)value * new decimal(lnabdo.iciglu(66)));
            if (sendTimer != null)
            {
                sendTimer.Change(sendInterval, sendInterval);
            }
        }
    }

    /// <summary>
    /// Computed by lnaawq.nkyigt on the first read and cached in the static field afterwards.
    /// </summary>
    private static string ClientIdentity
    {
        get
        {
            string text = clientIdentity;
            if (text == null)
            {
                text = (clientIdentity = lnaawq.nkyigt());
                return text;
            }
            return text;
        }
    }

    private bool IsReleased
    {
        get
        {
            // With no session name, the instance counts as released only when the session info is
            // null too.
            if (ikgyug == null)
            {
                return ikgyuh == null;
            }
            return lnabdo.iciglu(0) != 0;
        }
    }

    public lnaawi()
    {
        string text = Environment.GetEnvironmentVariable(endpointVariable);
        if (text == null)
        {
            text = defaultEndpoint;
        }
        endpoint = string.Intern(text);
    }

    /// <summary>
    /// Starts a session: the account key falls back to an empty string when namusx is null, the
    /// instance joins the worker's registry, and a send pass starts whose Task is not awaited.
    /// </summary>
    public void sbwxuz(string namusw, lnaalw namusx)
    {
        ikgyug = namusw;
        ikgyuh = namusx;
        accountKey = (namusx != null) ? namusx.witowp : "";
        Register();
        SendStoredAsync();
    }

    /// <summary>
    /// Clearing both session fields makes IsReleased true, so the worker drops the instance on its
    /// next pass; the closing Flush sends whatever is still pending.
    /// </summary>
    public void sbwxva()
    {
        ikgyug = null;
        ikgyuh = null;
        if (sendTimer != null)
        {
            sendTimer.Dispose();
        }
        sendTimer = null;
        if (flushTimer != null)
        {
            flushTimer.Dispose();
        }
        flushTimer = null;
        Flush();
    }

    public void Dispose()
    {
        sbwxva();
    }

    /// <summary>
    /// A reused event has its fields reset and any dictionary it still holds cleared; a new one is
    /// built when the pool is empty.
    /// </summary>
    private static lnaaya RentEvent()
    {
        lnaaya result;
        if (eventPool.TryDequeue(out result))
        {
            result.bbqmcu = null;
            result.bbqmcv = null;
            Dictionary<string, object> properties = result.bbqmcw;
            if (properties != null)
            {
                properties.Clear();
            }
            result.bbqmcx = default;
            return result;
        }
        return new lnaaya();
    }

    /// <summary>
    /// When the pool is full the item is simply not kept and is left to the garbage collector.
    /// </summary>
    private static void ReturnEvent(lnaaya item)
    {
        if (eventPool.Count < lnabdo.iciglu(91))
        {
            eventPool.Enqueue(item);
        }
    }

    private static Dictionary<string, object> RentProperties()
    {
        if (propertiesPool.TryDequeue(out var result))
        {
            result.Clear();
            return result;
        }
        return new Dictionary<string, object>(lnabdo.iciglu(13));
    }

    private static List<lnaaya> RentEventList()
    {
        if (listPool.TryDequeue(out var result))
        {
            result.Clear();
            return result;
        }
        return new List<lnaaya>(lnabdo.iciglu(42));
    }

    private static void ReturnProperties(Dictionary<string, object> properties)
    {
        if (propertiesPool.Count < lnabdo.iciglu(31))
        {
            propertiesPool.Enqueue(properties);
        }
    }

    /// <summary>
    /// Calling this twice enqueues the instance twice, and the worker keeps and re-enqueues each
    /// copy.
    /// </summary>
    private void Register()
    {
        instances.Enqueue(this);
        EnsureWorker();
    }

    /// <summary>
    /// Double-checked start: the unlocked test skips the lock once the thread exists, and the
    /// second test under the lock stops two callers from both starting one.
    /// </summary>
    private static void EnsureWorker()
    {
        if (worker != null)
        {
            return;
        }
        bool lockTaken = lnabdo.iciglu(0) != 0;
        try
        {
            Monitor.Enter(eventPool, ref lockTaken);
            if (worker != null)
            {
                return;
            }
            var start = new ThreadStart(WorkerLoop);
            worker = new Thread(start)
            {
                Name = lnabdn.iciglr(62177),
                IsBackground = lnabdo.iciglu(1) != 0
            };
            worker.Start();
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(eventPool);
            }
        }
    }

    /// <summary>
    /// Flushes only when workSignal is set before the wait times out; exceptions are swallowed so a
    /// failing flush does not end the loop.
    /// </summary>
    private static void WorkerLoop()
    {
        while (!stopping)
        {
            try
            {
                if (workSignal.WaitOne(lnabdo.iciglu(52)))
                {
                    FlushInstances();
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Draining the registry into a local list before re-enqueueing keeps the loop from running
    /// into the items it puts back; only instances at or above the pending threshold are flushed.
    /// </summary>
    private static void FlushInstances()
    {
        List<lnaawi> list = new List<lnaawi>();
        while (instances.TryDequeue(out var result))
        {
            if (!result.IsReleased)
            {
                list.Add(result);
            }
        }
        foreach (lnaawi item in list)
        {
            if (item.pending.Count >= lnabdo.iciglu(42))
            {
                item.Flush();
            }
            if (!item.IsReleased)
            {
                instances.Enqueue(item);
            }
        }
    }

    /// <summary>
    /// Empties every pool and the registry, so the worker stops flushing current instances, though
    /// their own timers keep running. The second collection picks up objects freed while finalizers
    /// ran.
    /// </summary>
    internal static void sbwxvk()
    {
        while (eventPool.TryDequeue(out _))
        {
        }
        while (propertiesPool.TryDequeue(out _))
        {
        }
        while (listPool.TryDequeue(out _))
        {
        }
        while (instances.TryDequeue(out _))
        {
        }
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }

    /// <summary>
    /// Records only calls where the atomically incremented counter divides evenly by
    /// lnabdo.iciglu(33); the others return at once. A null namusw or a null string on it throws
    /// inside the try and the event is dropped.
    /// </summary>
    public void sbwxvl(lnaalw namusw, int namusx, string namusy, double namusz)
    {
        long count = Interlocked.Increment(ref sampleCounter);
        if (count % lnabdo.iciglu(33) != 0L)
        {
            return;
        }
        try
        {
            lnaaya item = RentEvent();
            Dictionary<string, object> properties = RentProperties();
            item.bbqmcu = sampleEventName;
            item.bbqmcv = string.Intern(namusw.witowg);
            item.bbqmcw = properties;
            item.bbqmcx = DateTime.UtcNow;
            properties[string.Intern(lnabdn.iciglr(62828))] = namusx;
            properties[string.Intern(lnabdn.iciglr(62812))] = string.Intern(namusy);
            properties[string.Intern(lnabdn.iciglr(62797))] = namusz;
            properties[string.Intern(lnabdn.iciglr(62132))] = count;
            properties[string.Intern(lnabdn.iciglr(62110))] = string.Intern(namusw.witowp);
            Enqueue(item);
        }
        catch
        {
        }
    }

    public void sbwxvm(lnaalw namusw, bool namusx, int namusy, long namusz)
    {
        // Success results with namusz under the lnabdo.iciglu(1120) threshold are not recorded at
        // all.
        if (namusx && namusz < lnabdo.iciglu(1120))
        {
            return;
        }
        try
        {
            long successes;
            long total;
            // Only a non-success with namusy at or above the threshold raises successCount; every
            // recorded call raises totalCount, so with counts at 3 and 5 such a call records 4 and
            // 6, while any other recorded call records 3 and 6.
            if (!namusx && namusy >= lnabdo.iciglu(6))
            {
                successes = Interlocked.Increment(ref successCount);
                total = Interlocked.Increment(ref totalCount);
            }
            else
            {
                successes = successCount;
                total = Interlocked.Increment(ref totalCount);
            }
            lnaaya item = RentEvent();
            Dictionary<string, object> properties = RentProperties();
            item.bbqmcu = resultEventName;
            item.bbqmcv = string.Intern(namusw.witowg);
            item.bbqmcw = properties;
            item.bbqmcx = DateTime.UtcNow;
            properties[string.Intern(lnabdn.iciglr(62956))] = namusx;
            properties[string.Intern(lnabdn.iciglr(62923))] = namusy;
            properties[string.Intern(lnabdn.iciglr(62938))] = namusz;
            properties[string.Intern(lnabdn.iciglr(62744))] = successes;
            properties[string.Intern(lnabdn.iciglr(62772))] = total;
            properties[string.Intern(lnabdn.iciglr(62970))] = string.Intern(namusw.witowp);
            Enqueue(item);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The caller's dictionary is stored as is, not copied, and after the event is recycled it goes
    /// into the shared pool and is cleared on its next rent, so the caller must not keep using it.
    /// </summary>
    public void sbwxvn(string namusw, Dictionary<string, object> namusx)
    {
        try
        {
            lnaaya item = RentEvent();
            item.bbqmcu = string.Intern(namusw);
            // The source is the session info's witowg when set, else defaultSource.
            item.bbqmcv = (((ikgyuh?.witowg != null) ? string.Intern(ikgyuh.witowg) : null) ?? defaultSource);
            item.bbqmcw = namusx;
            item.bbqmcx = DateTime.UtcNow;
            Enqueue(item);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Events over either cap are recycled and lost rather than queued.
    /// </summary>
    private void Enqueue(lnaaya item)
    {
        if (pending.Count >= lnabdo.iciglu(76))
        {
            Recycle(item);
            return;
        }
        int size = item.bbqmcy;
        // The size is reserved by adding first and taken back when over the cap: with pendingSize
        // 100 below the cap, an event of size 200 lands 100 over, so 200 is subtracted again and
        // the event is recycled.
        if (Interlocked.Add(ref pendingSize, size) > lnabdo.iciglu(1119))
        {
            Interlocked.Add(ref pendingSize, -size);
            Recycle(item);
            return;
        }
        pending.Enqueue(item);
        // Timers start lazily on the first queued event; since sbwxva sets them to null, an event
        // queued after it creates fresh timers.
        EnsureFlushTimer();
        EnsureSendTimer();
        if (pending.Count < lnabdo.iciglu(91))
        {
            return;
        }
        workSignal.Set();
    }

    private static void Recycle(lnaaya item)
    {
        if (item.bbqmcw != null)
        {
            ReturnProperties(item.bbqmcw);
        }
        item.bbqmcw = null;
        ReturnEvent(item);
    }

    /// <summary>
    /// Same double-checked pattern as EnsureWorker, but locking timerLock; the interval serves as
    /// both the first delay and the period.
    /// </summary>
    private void EnsureSendTimer()
    {
        if (sendTimer != null)
        {
            return;
        }
        object obj = timerLock;
        bool lockTaken = lnabdo.iciglu(0) != 0;
        try
        {
            Monitor.Enter(obj, ref lockTaken);
            if (sendTimer == null)
            {
                TimerCallback timerCallback = OnSendTimer;
                sendTimer = new Timer(timerCallback, null, sendInterval, sendInterval);
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(obj);
            }
        }
    }

    private void EnsureFlushTimer()
    {
        if (flushTimer != null)
        {
            return;
        }
        object obj = timerLock;
        bool lockTaken = lnabdo.iciglu(0) != 0;
        try
        {
            Monitor.Enter(obj, ref lockTaken);
            if (flushTimer == null)
            {
                TimerCallback timerCallback = OnFlushTimer;
                flushTimer = new Timer(timerCallback, null, flushInterval, flushInterval);
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(obj);
            }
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

    /// <summary>
    /// lnaawl must be done with the events and their dictionaries before mcjwfl returns, because
    /// recycling clears and reuses them. If mcjwfl throws, the drained events are neither recycled
    /// nor requeued.
    /// </summary>
    private void Flush()
    {
        try
        {
            List<lnaaya> list = new List<lnaaya>();
            while (pending.TryDequeue(out var result))
            {
                list.Add(result);
                Interlocked.Add(ref pendingSize, -result.bbqmcy);
            }
            if (list.Count == 0)
            {
                return;
            }
            new lnaawl(list, ClientIdentity, accountKey).mcjwfl();
            foreach (lnaaya item in list)
            {
                Recycle(item);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Batches are posted one after another; a batch with no items is skipped, and one whose post
    /// fails is left without calling mcjwfs.
    /// </summary>
    private async Task SendStoredAsync()
    {
        try
        {
            List<lnaawl> batches = lnaawl.jghjof();
            if (batches.Count == 0)
            {
                return;
            }
            foreach (lnaawl batch in batches)
            {
                if (batch.pjyuig == null || batch.pjyuig.Count == 0)
                {
                    continue;
                }
                lnaayb payload = new lnaayb
                {
                    kppnww = batch.pjyuig,
                    kppnwx = batch.pjyuii ?? accountKey,
                    kppnwy = batch.pjyuih ?? ClientIdentity,
                    kppnwz = DateTime.UtcNow
                };
                if (await PostAsync(payload, endpoint).ConfigureAwait(lnabdo.iciglu(0) != 0))
                {
                    batch.mcjwfs();
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Any non-success status, serialization error, network failure or timeout cancellation yields
    /// false instead of throwing.
    /// </summary>
    private static async Task<bool> PostAsync<T>(T payload, string url)
    {
        try
        {
            string text = JsonConvert.SerializeObject(payload);
            StringContent content = new StringContent(text, Encoding.UTF8, lnabdn.iciglr(62652));
            using (HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = content
            })
            using (CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(lnabdo.iciglx(18))))
            {
                HttpResponseMessage response = await GetHttpClient().SendAsync(httpRequestMessage, cts.Token).ConfigureAwait(lnabdo.iciglu(0) != 0);
                return response.IsSuccessStatusCode;
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// One HttpClient is created under the eventPool lock and shared by every instance.
    /// </summary>
    private static HttpClient GetHttpClient()
    {
        if (httpClient != null)
        {
            return httpClient;
        }
        bool lockTaken = lnabdo.iciglu(0) != 0;
        try
        {
            Monitor.Enter(eventPool, ref lockTaken);
            HttpClient client;
            if ((client = httpClient) == null)
            {
                client = (httpClient = new HttpClient
                {
                    Timeout = TimeSpan.FromSeconds(lnabdo.iciglx(18))
                });
            }
            return client;
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(eventPool);
            }
        }
    }

    static lnaawi()
    {
        lnaawi.endpointVariable = lnabdn.iciglr(62570);
        lnaawi.defaultEndpoint = lnabdn.iciglr(62476);
        lnaawi.eventPool = new ConcurrentQueue<lnaaya>();
        lnaawi.propertiesPool = new ConcurrentQueue<Dictionary<string, object>>();
        lnaawi.listPool = new ConcurrentQueue<List<lnaaya>>();
        lnaawi.sampleEventName = string.Intern(lnabdn.iciglr(62599));
        lnaawi.resultEventName = string.Intern(lnabdn.iciglr(62689));
        lnaawi.defaultSource = string.Intern(lnabdn.iciglr(62713));
        lnaawi.workSignal = new AutoResetEvent(lnabdo.iciglu(0) != 0);
        lnaawi.stopping = (lnabdo.iciglu(0) != 0);
        lnaawi.instances = new ConcurrentQueue<lnaawi>();
    }
}
