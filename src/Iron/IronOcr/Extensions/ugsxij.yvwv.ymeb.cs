/*
 * Collects usage and exception records in a shared in-memory list, merges repeats by adding to a
 * counter, and posts them in batches as JSON to a web endpoint on thread-pool threads. Marker
 * files in the folder held by ljxnmh throttle repeated logging: dmrqqf and dmrqqh check a marker's
 * last write time before queuing a record through dmrqqg. Pending records are saved to a file in
 * that folder by dmrqqk on process exit or an unhandled exception. dmrqqj reads a saved file back
 * and flushes it whenever the folder is assigned. A timer, a finalizer-driven helper and the
 * explicit flush flags trigger dmrqql, and every change to the list happens under a lock on the
 * list instance itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Sends anonymous stats to assist us with product development
    /// </summary>
    static class ugsxij
    {
        const string StatsUrl = "https://stats.example/app/anonymous-stats";
        /// <summary>
        /// Backing store for ljxnmh. While it is null, dmrqqf and dmrqqh return early and dmrqqk
        /// saves nothing.
        /// </summary>
        static string dataFolder;

        public static string ljxnmh
        {
            get { return dataFolder; }
            set
            {
                // Assigning the folder immediately reloads and flushes any records saved there
                // earlier, so it should be set once the folder is known.
                dataFolder = value;
                dmrqqj();
            }
        }

        /// <summary>
        /// Pending records awaiting a flush. Every mutation locks this list instance, so the field
        /// must not be reassigned, or threads would lock different objects.
        /// </summary>
        internal static List<ugsxil> uujgmm = new List<ugsxil>();

        //Tracks object destruction to know when the app closes and flush the data.
        static readonly Destructor destructor = new Destructor();

        /// <summary>
        /// Source and assembly of the most recent record built by dmrqqi. dmrqqn reuses them
        /// because an unhandled exception carries no source of its own.
        /// </summary>
        static string lastSource = ugszat.ydkbow("", 58776);
        static Assembly lastCallingAssembly = null;

        /// <summary>
        /// Send compares ugsxik.taqpat against these values and, on a match, reassigns
        /// useExtraProtocol before uploading.
        /// </summary>
        static readonly HashSet<string> retryResetValues = new HashSet<string>
                    {
                        ugszat.ydkbow("", 61540),
                        ugszat.ydkbow("", 59391),
                        ugszat.ydkbow("", 63639),
                        ugszat.ydkbow("", 62918)
                    };

        /// <summary>
        /// When set, Send skips the plain upload and goes straight to the attempt with a widened
        /// security protocol. Send can change this flag at run time.
        /// </summary>
        static bool useExtraProtocol = ugszaq.ydkbom(2) != 0;

        /// <summary>
        /// Periodic flush of pending records, with the due time and period in minutes taken from
        /// ugszaq.ydkbop. The static field keeps the timer reachable so it keeps firing.
        /// </summary>
        static Timer flushTimer = new Timer(state => dmrqql(), new AutoResetEvent(ugszaq.ydkbom(2) != 0),
            TimeSpan.FromMinutes(ugszaq.ydkbop(12)), TimeSpan.FromMinutes(ugszaq.ydkbop(66)));

        /// <summary>
        /// Hooks process exit and unhandled exceptions so pending records reach disk before the
        /// process ends. Handler failures are swallowed so that this code never replaces the real
        /// error.
        /// </summary>
        static ugsxij()
        {
            try
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, args) => { try { dmrqqk(); } catch { } };
                // The exception is logged first, subject to the filter in dmrqqn, so that its
                // record is included in the save that follows.
                AppDomain.CurrentDomain.UnhandledException += (sender, args) => { try { dmrqqn((Exception)args.ExceptionObject); dmrqqk(); } catch { } };
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a record under the list lock. Unless skipMerge is true, a record whose mgjwkc,
        /// mgjwkd and mgjwke all equal an existing one's is folded into it by adding its mgjwkp.
        /// For example, two identical records with count 1 become one record with count 2.
        /// </summary>
        internal static void dmrqqe(ugsxil record, bool skipMerge = false)
        {
            var events = uujgmm;

            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                // The ref flag lets the finally block release the lock only if it was actually
                // taken.
                Monitor.Enter(events, ref lockTaken);

                if (!skipMerge)
                    try
                    {
                        foreach (var i in uujgmm)
                        {
                            if (i.mgjwkc == record.mgjwkc
                                && i.mgjwkd == record.mgjwkd
                                && i.mgjwke == record.mgjwke)
                            {
                                i.mgjwkp += record.mgjwkp;

                                // Returning here still runs the finally block, so the lock is
                                // released after a merge.
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }

                // Reached when merging is skipped, when no match exists, or when the scan threw.
                uujgmm.Add(record);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(events);
            }
        }

        /// <summary>
        /// Only logs once in the time span.
        /// <para>
        /// Recommended for general use.
        /// </para>
        /// </summary>
        /// <param name="maxInterval">Max time to wait before logging again.</param>
        /// <param name="flush">See <see cref="dmrqqg"/>.</param>
        /// <param name="callingAssembly">Do not supply a value. Used internally.</param>
        public static void dmrqqf(string source, string message, TimeSpan maxInterval, bool flush = true, Assembly callingAssembly = null)
        {
            try
            {
                // The calling assembly is captured here and passed down, because in the inner
                // calls the caller would be this class.
                if (callingAssembly == null)
                    callingAssembly = Assembly.GetCallingAssembly();

                if (ljxnmh == null)
                {
                    ugsxog.fuhnki(ugszat.ydkbow("", 58229), ConsoleColor.DarkYellow);

                    return;
                }

                if (!Directory.Exists(ljxnmh))
                    Directory.CreateDirectory(ljxnmh);

                // The marker file name is a hash of source, a separator and message, so each
                // distinct pair gets its own throttle file.
                var hash = ugsxik.rfktih(source + ugszat.ydkbow("", 59183) + message);
                var fileName = hash.ToString(ugszat.ydkbow("", 61480));
                var now = DateTime.UtcNow;
                var text = now.ToString(ugszat.ydkbow("", 59457));
                var path = Path.Combine(ljxnmh, fileName + ugszat.ydkbow("", 59846));

                // A marker written less than maxInterval ago drops the call. For example, with a
                // one-hour interval and a last write 20 minutes ago, nothing is queued.
                if (File.Exists(path))
                {
                    var lastWrite = File.GetLastWriteTimeUtc(path);

                    if (lastWrite.Add(maxInterval) >= DateTime.UtcNow)
                        return;
                }

                // Writing the current UTC time refreshes the last write time that the next call
                // checks.
                File.WriteAllText(path, text);

                if (!File.Exists(path))
                    return;

                // Queues only when the marker's last write time falls within a window of now,
                // measured in seconds from ugszaq.ydkbop, meaning the write just made did update
                // the timestamp.
                if (File.GetLastWriteTimeUtc(path).Add(TimeSpan.FromSeconds(ugszaq.ydkbop(12))) > DateTime.UtcNow)
                    dmrqqg(source, message, flush, callingAssembly);
            }
            catch (Exception ex)
            {
                // Failures go to the console helper instead of propagating, so logging never
                // breaks the caller.
                ugsxog.fuhnkk(ugszat.ydkbow("", 58197), ex, ConsoleColor.DarkRed);
            }
        }

        /// <summary>
        /// Queues anonymous data logs to assist us with product development.
        /// </summary>
        /// <param name="flush">
        /// Send stats immediately, leave false if expensive loop, etc.
        /// <para>
        /// If flush is false the stats might not be sent immediately, but data is saved
        /// and can be sent when you <see cref="dmrqql"/>
        /// </para>
        /// </param>
        /// <param name="callingAssembly">Do not supply a value. Used internally.</param>
        public static void dmrqqg(string source, string message, bool flush = true, Assembly callingAssembly = null)
        {
            try
            {
                if (callingAssembly == null)
                    callingAssembly = Assembly.GetCallingAssembly();

                // Builds a record with the count taken from ugszaq.ydkbom and passes a computed
                // skipMerge flag to dmrqqe.
                dmrqqe(dmrqqi(source, message, null, null, callingAssembly, ugszaq.ydkbom(0)), ugszaq.ydkbom(2) != 0);

                // Without a flush, the record waits for the timer, a later flushing call, or the
                // save at process exit.
                if (flush)
                    dmrqql();
            }
            catch (Exception ex)
            {
                ugsxog.fuhnkk(ugszat.ydkbow("", 59158), ex, ConsoleColor.DarkRed);
            }
        }

        /// <summary>
        /// Logs a fixed message for source at most once per interval, in days from ugszaq.ydkbop,
        /// and keeps a counter of appearances in a prefixed marker file. Unlike dmrqqf, it does not
        /// catch exceptions from file access.
        /// </summary>
        public static void dmrqqh(string source, bool flush = true, Assembly callingAssembly = null)
        {
            var message = ugszat.ydkbow("", 59971);
            string path;
            TimeSpan maxInterval;
            int timesAppeared;

            if (callingAssembly == null)
                callingAssembly = Assembly.GetCallingAssembly();

            if (ljxnmh == null)
            {
                ugsxog.fuhnki(ugszat.ydkbow("", 59785), ConsoleColor.DarkYellow);

                return;
            }

            if(!Directory.Exists(ljxnmh))
                Directory.CreateDirectory(ljxnmh);

            var prefix = ugszat.ydkbow("", 63244);

            var hash = ugsxik.rfktih(source + ugszat.ydkbow("", 59900) + message);

            // The prefix keeps these counter files apart from dmrqqf's markers for the same pair.
            var fileName = prefix + hash.ToString(ugszat.ydkbow("", 63017));

            timesAppeared = ugszaq.ydkbom(0);

            maxInterval = TimeSpan.FromDays(ugszaq.ydkbop(12));

            path = Path.Combine(ljxnmh, fileName + ugszat.ydkbow("", 60664));

            // Applies the same throttle rule as dmrqqf, but with the day-based interval.
            if (File.Exists(path))
            {
                var lastWrite = File.GetLastWriteTimeUtc(path);

                if (lastWrite.Add(maxInterval) >= DateTime.UtcNow)
                    return;
            }

            if (File.Exists(path))
            {
                try
                {
                    // The file holds the previous count. Unreadable or non-numeric content leaves
                    // timesAppeared at its starting value.
                    timesAppeared = int.Parse(File.ReadAllText(path)) + ugszaq.ydkbom(0);
                }
                catch
                {
                }
            }

            // Overwriting updates both the stored count and the last write time used by the
            // throttle check above.
            File.WriteAllText(path, timesAppeared.ToString());

            dmrqqg(source, message, ugszaq.ydkbom(2) != 0, callingAssembly);

            if (File.Exists(path)
                && File.GetLastWriteTimeUtc(path).Add(TimeSpan.FromSeconds(ugszaq.ydkbop(12))) > DateTime.UtcNow)
            {
                // The time since the marker was created, divided by the interval and rounded up,
                // gives the number of intervals elapsed. For example, with a 10-day interval and a
                // file created 25 days ago, 2.5 rounds up to 3.
                var fileTime = DateTime.UtcNow - File.GetCreationTimeUtc(path);

                int numberOfMessages = (int) Math.Ceiling( fileTime.TotalMilliseconds / maxInterval.TotalMilliseconds );

                // Both follow-up records use a computed flush flag, and the final flush is left to
                // the flush parameter.
                dmrqqg(source, String.Format(ugszat.ydkbow("", 61743), numberOfMessages), ugszaq.ydkbom(2) != 0, callingAssembly);

                dmrqqg(source, string.Format(ugszat.ydkbow("", 58229), timesAppeared), ugszaq.ydkbom(2) != 0, callingAssembly);
            }

            if (flush)
                dmrqql();
        }

        /// <summary>
        /// Builds one record, filling its environment fields from ugsxik properties and from
        /// ugsxik.rfktie applied to the calling assembly. It also stores the source and assembly
        /// for dmrqqn. mgjwkp is set from ugszaq.ydkbom.
        /// </summary>
        internal static ugsxil dmrqqi(string source, string message, string description, string details, Assembly callingAssembly, int count = 1)
        {
            lastSource = source;
            lastCallingAssembly = callingAssembly;
            return new ugsxil
            {
                mgjwjz = source,
                mgjwka = ugszat.ydkbow("", 57521),
                mgjwkb = ugszat.ydkbow("", 59231) + source + ugszat.ydkbow("", 60446),
                mgjwkc = message,
                mgjwkd = description,
                mgjwke = details,
                mgjwkf = ugsxik.taqpav,
                mgjwkg = ugsxik.taqpar,
                mgjwkh = ugsxik.taqpaq,
                mgjwki = ugsxik.taqpat,
                mgjwkj = ugsxik.rfktie(callingAssembly),
                mgjwkk = ugsxik.taqpax,
                mgjwkl = ugsxik.taqpas,
                mgjwkm = ugsxik.taqpau,
                mgjwkn = ugsxik.taqpaw,
                mgjwko = ugsxik.taqpap,
                mgjwkp = ugszaq.ydkbom(0)
            };
        }

        #region Load and save
        /// <summary>
        /// Executes when <see cref="ljxnmh"/> is set.
        /// </summary>
        public static void dmrqqj()
        {
            try
            {
                // Path.Combine throws on a null folder, and the outer catch absorbs that, so a
                // null assignment does nothing here.
                var file = Path.Combine(dataFolder, ugszat.ydkbow("", 60809));

                if (dataFolder == null)
                    return;

                if (!File.Exists(file))
                    return;

                // Deserialises a previously saved list and appends it to the pending records under
                // the list lock.
                var jo = ugsyhg.lifulv<List<ugsxil>>(File.ReadAllText(file));

                var old = uujgmm;
                var lockTaken = ugszaq.ydkbom(2) != 0;

                try
                {
                    Monitor.Enter(old, ref lockTaken);

                    uujgmm.AddRange(jo);
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(old);
                }

                // Deleting the file before flushing keeps the same records from being loaded and
                // sent again on the next assignment. If parsing fails, the catch leaves the file
                // in place.
                File.Delete(file);

                dmrqql();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Executes when the process exits.
        /// </summary>
        public static void dmrqqk()
        {
            // These checks read Count without the lock, as a cheap early exit. The real work below
            // runs under the lock.
            if (uujgmm.Count == 0)
                return;

            if (ljxnmh == null)
                return;

            try
            {
                var old = uujgmm;
                var lockTaken = ugszaq.ydkbom(2) != 0;

                try
                {
                    Monitor.Enter(old, ref lockTaken);

                    // Serialising, writing and clearing all happen under the lock, so a record
                    // added concurrently cannot fall between the write and the clear.
                    var json = ugsyhg.lifulj(uujgmm);

                    if (!Directory.Exists(ljxnmh))
                        Directory.CreateDirectory(ljxnmh);

                    File.WriteAllText(Path.Combine(ljxnmh, ugszat.ydkbow("", 58386)), json);

                    uujgmm.Clear();
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(old);
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Flushes current stats.
        /// </summary>
        public static void dmrqql()
        {
            if (uujgmm.Count == 0)
                return;

            var events = uujgmm;
            var lockTaken = ugszaq.ydkbom(2) != 0;
            try
            {
                Monitor.Enter(events, ref lockTaken);

                // While more than one batch remains, a batch is copied from a fixed start index
                // and then removed. Each worker gets its own array copy, so later list changes do
                // not affect what it sends.
                while (uujgmm.Count > ugszaq.ydkbom(8))
                {
                    var range = uujgmm.GetRange(ugszaq.ydkbom(2), ugszaq.ydkbom(8)).ToArray();

                    ThreadPool.QueueUserWorkItem(q => Send(range));

                    uujgmm.RemoveRange(ugszaq.ydkbom(2), ugszaq.ydkbom(8));
                }

                var remaining = uujgmm.ToArray();

                // The records left after the loop go out in a final work item, and the list is
                // emptied while still locked so that no record is queued twice.
                ThreadPool.QueueUserWorkItem(q => Send(remaining));

                uujgmm.Clear();
            }
            finally
            {
                if (lockTaken) Monitor.Exit(events);
            }
        }

        /// <summary>
        /// Posts the records as one JSON form field and returns the response text, or null on
        /// failure. Because it runs on pool threads, its result is discarded.
        /// </summary>
        private static string Send(ugsxil[] records)
        {
            if (useExtraProtocol && retryResetValues.Contains(ugsxik.taqpat))
                useExtraProtocol = ugszaq.ydkbom(0) != 0;

            using (var wb = new WebClient())
            {
                var json = ugsyhg.lifulj(records);

                var data = new NameValueCollection
                {
                    {ugszat.ydkbow("", 62607), json}
                };

                string responseString = null;

                // Tries a plain upload first. A WebException whose message contains a given text
                // reassigns useExtraProtocol and falls through to the second attempt, while any
                // other failure returns null.
                if (!useExtraProtocol)
                {
                    try
                    {
                        var response = wb.UploadValues(ugszat.ydkbow("", 62782), data);

                        responseString = Encoding.Default.GetString(response);

                        return responseString;
                    }
                    catch (WebException ex)
                    {
                        if (ex.Message.Contains(ugszat.ydkbow("", 60874)))
                            useExtraProtocol = ugszaq.ydkbom(0) != 0;
                        else
                            return null;
                    }
                    catch
                    {
                        return null;
                    }
                }

                if (!useExtraProtocol)
                    return null;

                // SecurityProtocol is process-wide, so extra flags are OR-ed in only for this
                // upload and the original value is restored in finally.
                int originalSecurityProtocol = (int) ServicePointManager.SecurityProtocol;

                try
                {
                    ServicePointManager.SecurityProtocol =
                        (SecurityProtocolType) (ugszaq.ydkbom(2352) | originalSecurityProtocol);

                    var response = wb.UploadValues(ugszat.ydkbow("", 62782), data);

                    responseString = Encoding.Default.GetString(response);
                }
                catch (Exception)
                {
                    responseString = null;
                }
                finally
                {
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType)originalSecurityProtocol;
                }

                return responseString;
            }
        }

        /// <summary>
        /// Logs an unhandled exception only if its text contains a filter string, using the last
        /// stored source and assembly. Everything is swallowed because this runs inside the crash
        /// handler.
        /// </summary>
        public static void dmrqqn(Exception exception)
        {
            try
            {
                if (!exception.ToString().Contains(ugszat.ydkbow("", 59007)))
                    return;

                dmrqqo(lastSource, exception, null, ugszaq.ydkbom(0) != 0, ugszaq.ydkbom(0), lastCallingAssembly);
            }
            catch
            {
            }
        }

        ///<summary>
        /// Log known exceptions.
        /// </summary>
        public static void dmrqqo(string source, Exception exception, string text = null, bool flush = true,
            int count = 1, Assembly callingAssembly = null)
        {
            try
            {
                if (callingAssembly == null)
                    callingAssembly = Assembly.GetCallingAssembly();

                var message = exception.ToString();

                // When text is given, it is placed before the exception text, separated by three
                // line breaks, and stored as the record's details.
                if (!string.IsNullOrWhiteSpace(text))
                    message = text + Environment.NewLine + Environment.NewLine + Environment.NewLine + message;

                // The message is a prefix plus the exception's full type name. Since details hold
                // the full text, dmrqqe merges only records with the same type and identical text.
                dmrqqe(dmrqqi(source, ugszat.ydkbow("", 58660) + exception.GetType().FullName, null, message, callingAssembly, ugszaq.ydkbom(0)), ugszaq.ydkbom(0) != 0);

                if (flush)
                    dmrqql();
            }
            catch (Exception ex)
            {
                ugsxog.fuhnkk(ugszat.ydkbow("", 60466), ex, ConsoleColor.DarkRed);
            }
        }

        /// <summary>
        /// Its instance lives in a static readonly field, so it stays reachable until the
        /// application domain shuts down. Its finalizer then makes one last flush attempt, and
        /// Dispose performs the same flush on demand.
        /// </summary>
        private sealed class Destructor : IDisposable
        {
            ~Destructor()
            {
                try
                {
                    dmrqql();
                }
                catch
                {
                }
            }

            public void Dispose()
            {
                try
                {
                    dmrqql();
                }
                catch
                {
                }
            }
        }
    }
}
