/*
 * Runs the analyzer console program as a hidden child process at below-normal priority and reports
 * on it through polled properties. Start passes the scan folder and output path as arguments and
 * writes the selected policy ids to the child's stdin. It then starts two background readers.
 * Stdout lines that parse as numbers update Progress; other stdout lines and non-empty stderr
 * lines collect into one error text, published to Error once stderr closes. Wait blocks until the
 * child exits, and Cancel and Dispose kill a child still running.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using NLog;

namespace Talrarel.DataHound.Win
{
    internal class CrawlerChildProcess : IDisposable
    {
        public bool IsProcessRunning { get; private set; } = false;

        public double Progress { get; private set; } = 0;

        public string? Error { get; private set; } = null;

        readonly Process _backgroundProcess = new Process()
        {
            // Without this the Exited handler set in Start never runs.
            EnableRaisingEvents = true,
            StartInfo = new ProcessStartInfo("Talrarel.Analyzer.Console.exe")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            }
        };

        internal CrawlerChildProcess()
        {

        }

        public void Start(string startingLocation, string outputFileName, string[] selectedPolicies)
        {
            // Start the child analyzer process assynchronously (doesn't wait for exit here).
            try
            {
                // Each path is one argument; ArgumentList quotes it, so a path containing spaces or
                // ending in a backslash reaches the child whole. Policies are not passed here; they go
                // through stdin below.
                _backgroundProcess.StartInfo.ArgumentList.Add(startingLocation);
                _backgroundProcess.StartInfo.ArgumentList.Add(outputFileName);

                _backgroundProcess.Exited += (sender, e) =>
                {
                    // Runs after any exit, both a normal exit and one caused by Kill.
                    IsProcessRunning = false;
                };

                _backgroundProcess.Start();
                IsProcessRunning = true;
                // Priority can only be set once the process exists, so this has to follow Start.
                _backgroundProcess.PriorityClass = ProcessPriorityClass.BelowNormal;

                // initialization phase
                foreach (var policyId in selectedPolicies ?? new string[] { })
                {
                    _backgroundProcess.StandardInput.WriteLine(policyId);
                }
                _backgroundProcess.StandardInput.WriteLine();

                var errorInfo = new StringBuilder();

                Task.Run(new Action(() =>
                {
                    string? receivedError;

                    while ((receivedError = _backgroundProcess.StandardError.ReadLine()) != null)
                    {
                        receivedError = receivedError.TrimEnd('\0');

                        if (!string.IsNullOrEmpty(receivedError))
                        {
                            errorInfo.AppendLine(receivedError);
                        }
                    }

                })).ContinueWith(t =>
                {
                    // Error is set only after stderr reaches end of stream, so it stays null while
                    // the child is still writing.
                    Error = errorInfo.ToString();
                });

                Task.Run(new Action(() =>
                {
                    string? line;

                    while ((line = _backgroundProcess.StandardOutput.ReadLine()) != null)
                    {
                        line = line.TrimEnd('\0');
                        // A line such as "42.5" sets Progress to 42.5, parsed with the current
                        // culture; any other non-empty line is treated as error text.
                        if (double.TryParse(line, out var progressInfo))
                        {
                            Progress = progressInfo;
                        }
                        else if (!string.IsNullOrEmpty(line))
                        {
                            errorInfo.AppendLine(line);
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Launch and stdin failures are logged and not rethrown, so a failed launch just
                // leaves IsProcessRunning false.
                _logger?.Error($"{ex}");
            }
        }
        public void Wait()
        {
            try
            {
                // WaitForExit runs on a pool thread while this call blocks on it; Progress becomes
                // 100 only when that wait returns normally.
                Task.Run(new Action(() =>
                {
                    if (!_backgroundProcess.HasExited)
                    {
                        _backgroundProcess.WaitForExit();
                    }
                })).Wait();
                Progress = 100;
            }
            finally
            {
                // If the wait threw, a child still alive is killed here, and errors from HasExited
                // or Kill are swallowed.
                try
                {
                    if (!_backgroundProcess.HasExited)
                    {
                        _backgroundProcess.Kill();
                    }
                }
                catch { }
            }
        }

        public void Cancel()
        {
            if (IsProcessRunning)
            {
                _backgroundProcess.Kill();
            }
        }

        public void Dispose()
        {
            if (IsProcessRunning)
            {
                // Wait after Kill makes sure the process has exited before its handle is disposed.
                Cancel();
                Wait();
            }
            _backgroundProcess.Dispose();
        }

        static readonly Logger? _logger = LogManager.GetCurrentClassLogger();
    }
}
