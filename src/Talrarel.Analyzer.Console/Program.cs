/*
 * Takes a folder to analyse and an optional report path from the arguments, then reads policy
 * names from standard input until the first blank line. It registers a fixed set of reporters on a
 * ReportingContext and feeds that context every file found under the folder. It then saves the
 * dashboard and, when a path was given, opens it with the shell. The steps run strictly in order:
 * the context must hold its reporters before any file is analysed, and the report is saved only
 * after every analysis task has finished.
 */
using Talrarel.Analyzer.Console.Properties;
using Talrarel.Analyzer.Console.Reporting;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Process = System.Diagnostics.Process;

namespace Talrarel.Analyzer.Console
{
    class Program
    {

        static int MaxConcurrency { get; } = 1;
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        static void Main(string[] args)
        {

            // With these settings NLog shuts down with the process and raises logging and
            // configuration errors instead of hiding them.
            LogManager.AutoShutdown = true;
            LogManager.ThrowExceptions = true;
            LogManager.ThrowConfigExceptions = true;

            string sourceForAnalysis = args.FirstOrDefault();

            if (!string.IsNullOrEmpty(sourceForAnalysis))
            {
                // When only one argument is given this is null. It is still passed to
                // SaveDashboard, but the report is not opened afterwards.
                string saveLocation = args.Skip(1).FirstOrDefault();

                List<string> dlpPolicyToSearch = new List<string>();
                string lineRead = string.Empty;

                // Reading stops at the first empty or whitespace line, or at end of input, where
                // ReadLine returns null.
                do
                {
                    lineRead = System.Console.In.ReadLine();

                    if (!string.IsNullOrWhiteSpace(lineRead))
                        dlpPolicyToSearch.Add(lineRead);

                } while (!string.IsNullOrWhiteSpace(lineRead));

                // ****INITIALIZE SETTINGS AND REPORTING CONTEXT****
                var reportingContext = InitializeReportingContext(dlpPolicyToSearch.ToArray());

                // ****EVALUATE DOCUMENTS AND SAVE REPORT****
                EvaluateDocuments(reportingContext, sourceForAnalysis);
                var reportLocation = SaveReport(reportingContext, saveLocation);

                // ****OPEN THE REPORT****
                if (!string.IsNullOrEmpty(reportLocation))
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = reportLocation,
                        UseShellExecute = true
                    });
            }
        }

        /// <summary>
        /// Each reporter is constructed here and registered on one shared context. Only DlpReporter
        /// receives the policy names read from standard input.
        /// </summary>
        private static ReportingContext InitializeReportingContext(string[] selectedPolicies)
        {

            List<IFileReporter> reporters = new List<IFileReporter>();
            reporters.Add(new DuplicateFilesReporter());
            reporters.Add(new DlpReporter(selectedPolicies));
            reporters.Add(new TotalFilesReporter());
            reporters.Add(new FilesByAgeReporter());
            reporters.Add(new FilesBySizeReporter());
            reporters.Add(new FilesByTypeReporter());
            reporters.Add(new TrivialFilesReporter());
            reporters.Add(new FilesByYearAndGrowthReporter());

            var reportingContext = new ReportingContext();
            foreach (var reporter in reporters)
            {
                reportingContext.RegisterReporter(reporter);
            }
            return reportingContext;
        }

        private static string SaveReport(ReportingContext reportingContext, string saveLocation)
        {
            reportingContext.SaveDashboard(saveLocation);
            return saveLocation;
        }

        /// <summary>
        /// The semaphore caps how many analysis tasks are in flight at once at MaxConcurrency. The
        /// loop blocks on Wait before starting each task, and the continuation releases the slot
        /// whether Analyse succeeded or threw.
        /// </summary>
        private static void EvaluateDocuments(ReportingContext reportingContext, string startingLocation)
        {
            using (SemaphoreSlim maxThreads = new SemaphoreSlim(MaxConcurrency))
            {
                // The tree is walked once here only to get a total for progress, and then walked
                // again by the loop below.
                var cntAll = GetAllFiles(startingLocation).Count();
                if (cntAll > 0)
                {
                    int numberAnalyzed = 0;
                    foreach (var file in GetAllFiles(startingLocation))
                    {
                        maxThreads.Wait();

                        Task.Factory.StartNew(() =>
                        {
                            var fileInfo = new FileInfo(file);
                            reportingContext.Analyse(fileInfo);
                        }).ContinueWith((t) =>
                        {
                            maxThreads.Release();
                            Interlocked.Increment(ref numberAnalyzed);
                        });

                        // Prints the share finished so far as a percentage. For example, 3 of 12
                        // files done prints 25.
                        System.Console.Out.WriteLine(((double)(numberAnalyzed) / cntAll) * 100);
                    }

                    // This claims every semaphore slot. That can only happen once each outstanding
                    // task's continuation has released its slot, so the method does not return
                    // while analysis is still running.
                    Parallel.For(0, MaxConcurrency, i => { maxThreads.Wait(); });
                }
            }
        }

        /// <summary>
        /// Walks the folders breadth first using a queue. Each folder's files are yielded before
        /// its subfolders are queued, and the files are produced lazily as the caller enumerates.
        /// </summary>
        private static IEnumerable<string> GetAllFiles(string startingLocation)
        {
            Queue<string> folderQueue = new Queue<string>(new string[] { startingLocation });
            while (folderQueue.Count > 0)
            {
                var currentDir = folderQueue.Dequeue();
                // An unreadable folder returns null from IgnoreException and is treated as having
                // no files or subfolders.
                var files = IgnoreException(() => Directory.GetFiles(currentDir)) ?? new string[0];
                var folders = IgnoreException(() => Directory.GetDirectories(currentDir)) ?? new string[0];

                foreach (var file in files)
                {
                    yield return file;
                }
                foreach (var folder in folders)
                {
                    folderQueue.Enqueue(folder);
                }
            }
        }

        /// <summary>
        /// Any exception becomes default(T), which is null for the array results used above.
        /// </summary>
        static T IgnoreException<T>(Func<T> func) { try { return func.Invoke(); } catch { } return default; }

    }
}
