/*
 * Console entry point that walks a directory tree, passes every file to a set of reporters, then
 * saves and opens the resulting dashboard. Main takes the root folder and an optional save folder
 * from the arguments and policy names from standard input. It then builds the ReportingContext and
 * runs EvaluateDocuments over the files that GetAllFiles lists breadth-first. Saving happens only
 * after every analysis task has finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Talrarel.Analyzer.Console.Reporting;
using NLog;

namespace Talrarel.Analyzer.Console
{
    internal class Program
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private static int MaxConcurrency { get; } = 1;

        private static void Main(string[] args)
        {
            // NLog flushes on process exit and throws on logging or configuration errors instead
            // of hiding them.
            LogManager.AutoShutdown = true;
            LogManager.ThrowExceptions = true;
            LogManager.ThrowConfigExceptions = true;

            var startingLocation = args.FirstOrDefault();
            if (!string.IsNullOrEmpty(startingLocation))
            {
                // Location to save the reports
                var saveLocation = args.Skip(1).FirstOrDefault();

                // Policy names from STDIN
                var policyNames = new List<string>();
                var policyName = string.Empty;
                // Reading stops at the first blank line, or at end of input, where ReadLine
                // returns null.
                do
                {
                    policyName = System.Console.In.ReadLine();
                    if (!string.IsNullOrWhiteSpace(policyName))
                        policyNames.Add(policyName);
                } while (!string.IsNullOrWhiteSpace(policyName));


                var reportingContext = InitializeReportingContext(saveLocation, policyNames.ToArray());

                EvaluateDocuments(reportingContext, startingLocation);

                var writtenFilePath = reportingContext.SaveDashboard();

                Process.Start(new ProcessStartInfo { FileName = writtenFilePath, UseShellExecute = true });
                // Opens the file with the dashboard's name and a .csv extension in its default
                // application.
                Process.Start(new ProcessStartInfo { FileName = Path.ChangeExtension(writtenFilePath, "csv"), UseShellExecute = true });


            }
        }

        private static ReportingContext InitializeReportingContext(string saveLocation, string[] selectedPolicies)
        {
            var reportingContext = new ReportingContext(saveLocation);
            reportingContext.RegisterReporter(new DuplicateFilesReporter());
            reportingContext.RegisterReporter(new TotalFilesReporter());
            reportingContext.RegisterReporter(new FilesByAgeReporter());
            reportingContext.RegisterReporter(new FilesBySizeReporter());
            reportingContext.RegisterReporter(new FilesByTypeReporter());
            reportingContext.RegisterReporter(new TrivialFilesReporter());
            reportingContext.RegisterReporter(new FilesByYearAndGrowthReporter());
            reportingContext.RegisterReporter(new DlpReporter(reportingContext.Name, reportingContext.SaveLocation, selectedPolicies));
            return reportingContext;
        }

        private static void EvaluateDocuments(ReportingContext reportingContext, string startingLocation)
        {


            using (var maxThreads = new SemaphoreSlim(MaxConcurrency))
            {
                // The tree is walked once to count the files for the progress figure, then walked
                // again to dispatch them.
                var numberOfFiles = GetAllFiles(startingLocation).Count();
                if (numberOfFiles > 0)
                {
                    var numberAnalyzed = 0;
                    foreach (var file in GetAllFiles(startingLocation))
                    {
                        // Blocks until a slot is free. The continuation releases the slot whether
                        // the analysis succeeded or threw, so a failing file cannot stall the
                        // loop.
                        maxThreads.Wait();
                        Task.Factory
                        .StartNew(() =>
                        {
                            var fileInfo = new FileInfo(file);
                            reportingContext.Analyse(fileInfo);
                        })
                        .ContinueWith(t =>
                        {
                            maxThreads.Release();
                            Interlocked.Increment(ref numberAnalyzed);
                        });

                        // Prints the percentage finished so far; for example, 5 of 20 files prints
                        // 25.
                        System.Console.Out.WriteLine((double)numberAnalyzed / numberOfFiles * 100);
                    }

                    //Wait for all documents to be done being processed
                    Parallel.For(0, MaxConcurrency, i =>
                    {
                        // Taking every slot succeeds only after all outstanding tasks have
                        // released theirs, so this waits for the last files to finish.
                        maxThreads.Wait();
                    });
                }
            }
        }

        private static IEnumerable<string> GetAllFiles(string startingLocation)
        {
            var folderQueue = new Queue<string>(new[] { startingLocation });

            while (folderQueue.Count > 0)
            {
                var currentDir = folderQueue.Dequeue();
                // A folder that cannot be read, for example for lack of permission, adds no files
                // or subfolders and does not end the walk.
                var directoryFiles = IgnoreException(() => Directory.GetFiles(currentDir)) ?? new string[] { };
                var folders = IgnoreException(() => Directory.GetDirectories(currentDir)) ?? new string[] { };

                foreach (var file in directoryFiles)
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
        /// Returns func's result, or default(T), which is null for arrays, if it throws.
        /// </summary>
        private static T IgnoreException<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch
            {
                // ignored
            }

            return default;
        }
    }
}
