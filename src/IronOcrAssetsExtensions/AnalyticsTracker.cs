/*
 * Collects usage and exception events in a shared in-memory list and posts them, serialized by
 * tlqatl.jpesrm, to StatsUrl from thread-pool threads. Track, TrackOnce, TrackTestRuns and
 * TrackException build events with CreateEvent and queue them through AddEvent, then optionally
 * call Flush, which splits the list into batches of at most 25. The static constructor starts a
 * timer and registers process-exit and unhandled-exception hooks that flush or save whatever is
 * left. Unsent events are written to Analytics.xml in LogDirectory and are reloaded and flushed
 * when LogDirectory is next set. TrackOnce and TrackTestRuns throttle through stamp files in that
 * directory, so LogDirectory must be set before either is called.
 */
using EvtaLiaware.Analytics.Events;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace IronOcr.Assets.Extensions {
    internal static class AnalyticsTracker {
        private const string StatsUrl = "https://stats.example/app/anonymous-stats";

        /// <summary>
        /// Null until a caller sets LogDirectory; TrackOnce and TrackTestRuns refuse to run while
        /// it is null, and SavePendingEvents then keeps events in memory.
        /// </summary>
        private static string logDirectory;

        /// <summary>
        /// This list is also the lock object for every read-modify-write of the queue, so any new
        /// code that touches it must lock on it too.
        /// </summary>
        internal static List<AnalyticsEvent> PendingEvents = new List<AnalyticsEvent>();

        private static Timer flushTimer;

        /// <summary>
        /// Never read again, but the object stays alive for the life of the type so that its
        /// finalizer can call Flush when the runtime finalizes it.
        /// </summary>
        private static readonly FlushOnFinalize finalizer;

        /// <summary>
        /// Set by every CreateEvent call, so the one-argument TrackException can report against the
        /// most recent library and assembly.
        /// </summary>
        private static string lastLibrary;

        private static Assembly lastAssembly;

        /// <summary>
        /// Runtime names compared with the runtime value of each event; a match makes Send go
        /// straight to the TLS 1.2 path.
        /// </summary>
        private static readonly HashSet<string> ciRuntimes;

        /// <summary>
        /// Static and never reset: once a send switches to the TLS 1.2 path, every later send in
        /// the process uses it.
        /// </summary>
        private static bool useEnhancedSecurity;

        public static string LogDirectory {
            get {
                return logDirectory;
            }

            set {
                // Setting the directory immediately pulls in any events saved by an earlier run,
                // so assign it before relying on the queue's contents.
                logDirectory = value;
                LoadPendingEvents();
            }
        }

        static AnalyticsTracker() {
            lastLibrary = "";
            lastAssembly = null;
            useEnhancedSecurity = false;
            ciRuntimes = new HashSet<string>() {
                "CI",
                "AppVeyor",
                "TeamCity",
                "Stackify"
            };
            finalizer = new FlushOnFinalize();
            // First tick after 5 minutes, then every 6 minutes; OnTimer ignores the AutoResetEvent
            // state object.
            flushTimer = new Timer(TimerCallbacks.Instance.OnTimer, new AutoResetEvent(false), TimeSpan.FromMinutes(5.0), TimeSpan.FromMinutes(6.0));
            // Hook registration can throw in restricted hosts, and the empty catch keeps that from
            // failing the type initializer.
            try {
                AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            }
            catch {
            }
        }

        private static void OnProcessExit(object sender, EventArgs e) {
            try {
                // Saves rather than flushes, because queued thread-pool sends may not finish once
                // the process is exiting.
                SavePendingEvents();
            }
            catch {
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
            try {
                // Adds the crash to the queue first, so SavePendingEvents persists it together
                // with any other unsent events.
                TrackException((Exception)e.ExceptionObject);
                SavePendingEvents();
            }
            catch {
            }
        }

        internal static void AddEvent(AnalyticsEvent analyticsEvent, bool merge = false) {
            lock (PendingEvents) {
                // Merging matches on action, category and label together; on a match only value
                // grows, so the other fields keep the first event's data.
                if (merge) {
                    try {
                        foreach (AnalyticsEvent existing in PendingEvents) {
                            if (existing.action == analyticsEvent.action && existing.category == analyticsEvent.category && existing.label == analyticsEvent.label) {
                                existing.value += analyticsEvent.value;
                                // Returning inside the lock block still releases the lock; the new
                                // event is dropped because its count now lives in the existing
                                // entry.
                                return;
                            }
                        }
                    }
                    catch {
                    }
                }
                PendingEvents.Add(analyticsEvent);
            }
        }

        public static void TrackOnce(string library, string action, TimeSpan interval, bool flush = true, Assembly assembly = null) {
            try {
                if (assembly == null) {
                    // Taken here, at the public entry point, because the same call made inside
                    // Track would return this assembly rather than the caller's.
                    assembly = Assembly.GetCallingAssembly();
                }
                string empty;
                if (LogDirectory == null) {
                    tlqaal.iculqx("Must be ran after Analytics.TrackLog", ConsoleColor.DarkRed);
                    return;
                }
                if (!Directory.Exists(LogDirectory)) {
                    Directory.CreateDirectory(LogDirectory);
                }
                // The stamp file is named from the hex form of this hash of library and action, so
                // each pair is throttled on its own.
                int hash = tlpzuq.nbeiat(library + "::" + action);
                empty = hash.ToString("X");
                string str1 = Path.Combine(LogDirectory, empty + ".txt");
                DateTime uTCNow = DateTime.UtcNow;
                string str2 = uTCNow.ToString("O");
                if (File.Exists(str1)) {
                    uTCNow = File.GetLastWriteTimeUtc(str1);
                    // Example: with a one-day interval and a stamp written 10 hours ago, last
                    // write plus interval is still ahead of now, so nothing is tracked.
                    if (uTCNow.Add(interval) >= DateTime.UtcNow) {
                        return;
                    }
                }
                // The file holds the current time in round-trip format, but only its last-write
                // time is used for throttling.
                File.WriteAllText(str1, str2);
                if (File.Exists(str1)) {
                    uTCNow = File.GetLastWriteTimeUtc(str1);
                    // Tracks only if the stamp's write time is within 5 seconds of now, which
                    // confirms the write just made really took effect; an unchanged or old stamp
                    // means no event.
                    if (uTCNow.Add(TimeSpan.FromSeconds(5.0)) > DateTime.UtcNow) {
                        Track(library, action, flush, assembly);
                    }
                }
            }
            catch (Exception exception) {
                tlqaal.iculqx("Error in tracking.", exception, ConsoleColor.Red);
            }
        }

        public static void Track(string library, string action, bool flush = true, Assembly assembly = null) {
            try {
                if (assembly == null) {
                    assembly = Assembly.GetCallingAssembly();
                }
                // Plain events are never merged, so repeated calls queue one entry each, every one
                // with value 1.
                AddEvent(CreateEvent(library, action, null, null, assembly, 1), false);
                if (flush) {
                    Flush();
                }
            }
            catch (Exception exception) {
                tlqaal.iculqx("Error in tracking.", exception, ConsoleColor.Red);
            }
        }

        public static void TrackTestRuns(string library, bool flush = true, Assembly assembly = null) {
            string empty = "NUNIT_VERSION";
            if (assembly == null) {
                assembly = Assembly.GetCallingAssembly();
            }
            string empty1;
            if (LogDirectory == null) {
                tlqaal.iculqx("Must be ran after Analytics.TrackLog", ConsoleColor.DarkRed);
                return;
            }
            if (!Directory.Exists(LogDirectory)) {
                Directory.CreateDirectory(LogDirectory);
            }
            // The stamp for test runs is keyed by library plus the fixed action text and is
            // throttled to one report every 5 days.
            int hash = tlpzuq.nbeiat(library + "-" + empty);
            empty1 = "nunit_date_" + hash.ToString("X");
            string str1 = Path.Combine(LogDirectory, empty1 + ".txt");
            int num = 1;
            TimeSpan timeSpan = TimeSpan.FromDays(5.0);
            if (File.Exists(str1)) {
                DateTime lastWriteTimeUtc = File.GetLastWriteTimeUtc(str1);
                if (lastWriteTimeUtc.Add(timeSpan) >= DateTime.UtcNow) {
                    return;
                }
            }
            if (File.Exists(str1)) {
                try {
                    // The stamp file stores the run count; text that does not parse leaves num at
                    // 1, which restarts the count.
                    num = int.Parse(File.ReadAllText(str1)) + 1;
                }
                catch {
                }
            }
            File.WriteAllText(str1, num.ToString());
            // Sent with flush false so this event and the two count events below go out together
            // in the single Flush at the end.
            Track(library, empty, false, assembly);
            if (File.Exists(str1)) {
                DateTime lastWriteTimeUtc1 = File.GetLastWriteTimeUtc(str1);
                if (lastWriteTimeUtc1.Add(TimeSpan.FromSeconds(5.0)) > DateTime.UtcNow) {
                    TimeSpan uTCNow = DateTime.UtcNow - File.GetCreationTimeUtc(str1);
                    // Elapsed time since the file was created, divided by the 5-day span and
                    // rounded up; for example, 12 days gives 2.4, which becomes 3.
                    int num1 = (int)Math.Ceiling(uTCNow.TotalMilliseconds / timeSpan.TotalMilliseconds);
                    Track(library, string.Format("Count after last time a year passed: {0}", num1), false, assembly);
                    Track(library, string.Format("Ran total {0} times", num), false, assembly);
                }
            }
            if (flush) {
                Flush();
            }
        }

        internal static AnalyticsEvent CreateEvent(string library, string action, string category, string label, Assembly assembly, int count = 1) {
            lastLibrary = library;
            lastAssembly = assembly;
            // The count argument is not applied; every event starts with value 1, which AddEvent
            // merging can later increase.
            return new AnalyticsEvent() {
                library = library,
                type = "build",
                reason = library,
                action = action,
                category = category,
                label = label,
                source = tlpzuq.wdpqgj,
                os = tlpzuq.wdpqgf,
                build = tlpzuq.wdpqge,
                runtime = tlpzuq.wdpqgh,
                assembly_version = tlpzuq.nbeiat(assembly),
                use_case = tlpzuq.wdpqgl,
                process = tlpzuq.wdpqgg,
                token = tlpzuq.wdpqgi,
                lang = tlpzuq.wdpqgk,
                app = tlpzuq.wdpqgd,
                value = 1
            };
        }

        public static void LoadPendingEvents() {
            string str1;
            try {
                // Runs before the null check, so a null directory throws here, and the empty catch
                // ends the call.
                str1 = Path.Combine(logDirectory, "Analytics.xml");
                if (LogDirectory == null) {
                    return;
                }
                if (!File.Exists(str1)) {
                    return;
                }
                List<AnalyticsEvent> analyticsEvent = tlqatl.jpesry<List<AnalyticsEvent>>(File.ReadAllText(str1));
                List<AnalyticsEvent> pending = PendingEvents;
                bool flag = false;
                try {
                    Monitor.Enter(pending, ref flag);
                    // Loaded events go after anything queued in this run, and the lock keeps the
                    // append from racing with AddEvent or Flush.
                    PendingEvents.AddRange(analyticsEvent);
                }
                finally {
                    if (flag) {
                        Monitor.Exit(pending);
                    }
                }
                // The file is deleted before Flush sends anything, so if those sends fail the
                // events are not written back to disk.
                File.Delete(str1);
                Flush();
            }
            catch {
            }
        }

        public static void SavePendingEvents() {
            if (PendingEvents.Count == 0) {
                return;
            }
            if (LogDirectory == null) {
                return;
            }
            try {
                // Serializing and clearing happen under the same lock, so no event added in
                // between can be cleared without being saved.
                lock (PendingEvents) {
                    string str = tlqatl.jpesrm(PendingEvents);
                    if (!Directory.Exists(LogDirectory)) {
                        Directory.CreateDirectory(LogDirectory);
                    }
                    File.WriteAllText(Path.Combine(LogDirectory, "Analytics.xml"), str);
                    // Cleared only after the write succeeds; if the write throws, the events stay
                    // queued.
                    PendingEvents.Clear();
                }
            }
            catch {
            }
        }

        public static void Flush() {
            if (PendingEvents.Count == 0) {
                return;
            }
            lock (PendingEvents) {
                PendingSender sender = new PendingSender();
                // Example: 60 queued events produce two batches of 25 here and a final sender with
                // 10; exactly 25 produces only the final sender.
                while (PendingEvents.Count > 25) {
                    ThreadPool.QueueUserWorkItem(new BatchSender() {
                        Events = PendingEvents.GetRange(0, 25).ToArray()
                    }.Send);
                    PendingEvents.RemoveRange(0, 25);
                }
                // The arrays are copied out under the lock, so later additions to the list cannot
                // change a batch that is already queued.
                sender.Events = PendingEvents.ToArray();
                ThreadPool.QueueUserWorkItem(sender.Send);
                PendingEvents.Clear();
            }
        }

        private static string Send(AnalyticsEvent[] events) {
            // The value checked is the one CreateEvent stores as each event's runtime.
            if (!useEnhancedSecurity && ciRuntimes.Contains(tlpzuq.wdpqgh)) {
                useEnhancedSecurity = true;
            }
            WebClient webClient = new WebClient();
            try {
                string str1 = tlqatl.jpesrm(events);
                // The serialized events are sent as a single form field named jsondata.
                NameValueCollection nameValueCollection = new NameValueCollection() {
                    { "jsondata", str1 }
                };
                string empty = null;
                if (!useEnhancedSecurity) {
                    try {
                        empty = Encoding.Default.GetString(webClient.UploadValues(StatsUrl, nameValueCollection));
                        return empty;
                    }
                    catch (WebException webException) {
                        // Only an HTTP 500 moves on to the TLS 1.2 retry below; any other failure
                        // gives up at once and returns null.
                        if (webException.Message.Contains("(500) Internal Server Error")) {
                            useEnhancedSecurity = true;
                        }
                        else {
                            return null;
                        }
                    }
                    catch {
                        return null;
                    }
                }
                if (useEnhancedSecurity) {
                    int num = (int)ServicePointManager.SecurityProtocol;
                    try {
                        // Adds TLS 1.2, value 3072 in SecurityProtocolType, to the process-wide
                        // protocol flags; this affects every connection in the process until the
                        // finally block restores the old value.
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)(3072 | num);
                        byte[] numArray = webClient.UploadValues(StatsUrl, nameValueCollection);
                        empty = Encoding.Default.GetString(numArray);
                    }
                    catch (Exception) {
                        empty = null;
                    }
                    finally {
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)num;
                    }
                    return empty;
                }
                return null;
            }
            finally {
                if (webClient != null) {
                    webClient.Dispose();
                }
            }
        }

        public static void TrackException(Exception exception) {
            try {
                // Exceptions whose text does not contain this address are ignored, so only those
                // passing this check are reported, using lastLibrary and lastAssembly.
                if (!exception.ToString().Contains("http://stats.example/app/anonymous-stats")) {
                    return;
                }
                TrackException(lastLibrary, exception, null, true, 1, lastAssembly);
            }
            catch {
            }
        }

        public static void TrackException(string library, Exception exception, string message = null, bool flush = true, int count = 1, Assembly assembly = null) {
            try {
                if (assembly == null) {
                    assembly = Assembly.GetCallingAssembly();
                }
                string fullName = exception.ToString();
                if (!string.IsNullOrWhiteSpace(message)) {
                    // The caller's message comes first, then three newlines, then the full
                    // exception text, all of which goes in the label.
                    fullName = string.Concat(message, Environment.NewLine, Environment.NewLine, Environment.NewLine, fullName);
                }
                // Merging on this label means a repeat of the same exception with the same text
                // raises the existing entry's value instead of adding a new event.
                AddEvent(CreateEvent(library, string.Concat("Exceptions: ", exception.GetType().FullName), null, fullName, assembly, 1), true);
                if (flush) {
                    Flush();
                }
            }
            catch (Exception trackingException) {
                tlqaal.iculqx("Error in tracking.", trackingException, ConsoleColor.Red);
            }
        }

        private sealed class FlushOnFinalize : IDisposable {
            /// <summary>
            /// Calls Flush when the runtime finalizes this object, usually late in the process, and
            /// swallows any failure so the finalizer never throws.
            /// </summary>
            ~FlushOnFinalize() {
                try {
                    Flush();
                    return;
                }
                catch {
                    return;
                }
            }

            public void Dispose() {
                try {
                    Flush();
                }
                catch {
                }
            }

            public FlushOnFinalize() {
            }
        }

        [Serializable]
        private sealed class TimerCallbacks {
            /// <summary>
            /// A single shared instance supplies the timer delegate, so one callback object serves
            /// the whole process.
            /// </summary>
            public static readonly AnalyticsTracker.TimerCallbacks Instance = new TimerCallbacks();

            public TimerCallbacks() {
            }

            internal void OnTimer(object state) {
                AnalyticsTracker.Flush();
            }
        }

        private sealed class PendingSender {
            /// <summary>
            /// Set by Flush before the item is queued and only read afterwards on the pool thread.
            /// </summary>
            public AnalyticsEvent[] Events;

            public PendingSender() {
            }

            internal void Send(object state) {
                AnalyticsTracker.Send(Events);
            }
        }

        private sealed class BatchSender {
            /// <summary>
            /// Holds one 25-event slice that Flush copied out under the lock.
            /// </summary>
            public AnalyticsEvent[] Events;

            public BatchSender() {
            }

            internal void Send(object state) {
                AnalyticsTracker.Send(Events);
            }
        }
    }
}
