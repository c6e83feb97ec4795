using System;
using System.Diagnostics;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Extension helpers for <see cref="Process"/>.
    /// </summary>
    internal static class ProcessExtensions
    {
        /// <summary>
        /// Start a process, waiting for it to complete, and checking the exit code was expected.
        /// </summary>
        /// <param name="fileName">The filepath of the application to start.</param>
        /// <param name="arguments">Any arguments to give the process.</param>
        /// <param name="expectedExitCode">A user configurable custom successful exit code, default 0.</param>
        public static void StartAndWait(string fileName, string arguments, int expectedExitCode = 0)
        {
            // Every failure below, including the two thrown here, is rewrapped as ProcessException
            // naming the program and arguments, so callers need to catch only one type.
            try
            {
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(fileName, arguments)
                    {
                        RedirectStandardError = rdlfrk.ifhtmb(0) != 0,
                        RedirectStandardInput = rdlfrk.ifhtmb(0) != 0,
                        RedirectStandardOutput = rdlfrk.ifhtmb(0) != 0,
                        UseShellExecute = rdlfrk.ifhtmb(1) != 0,
                        ErrorDialog = rdlfrk.ifhtmb(1) != 0,
                        CreateNoWindow = rdlfrk.ifhtmb(0) != 0,
                    },
                };
                // Disposal releases the process handle even when a check below throws.
                using (Process runningProcess = process)
                {
                    // A false result from Start counts as a failure rather than being skipped.
                    if (!runningProcess.Start()) throw new System.InvalidOperationException(rdlfrj.ifhtly(10673));

                    // Redirected pipes are drained while the process runs so it cannot block on a full buffer.
                    System.Threading.Tasks.Task<string> errorTask = runningProcess.StartInfo.RedirectStandardError
                        ? runningProcess.StandardError.ReadToEndAsync()
                        : null;
                    System.Threading.Tasks.Task<string> outputTask = runningProcess.StartInfo.RedirectStandardOutput
                        ? runningProcess.StandardOutput.ReadToEndAsync()
                        : null;

                    // Waits with no timeout, and the exit code can only be read once the process
                    // has exited.
                    runningProcess.WaitForExit();
                    if (outputTask != null) outputTask.Wait();

                    // Only an exact match succeeds: with the expected code 0, an actual 1 throws
                    // with both codes and the standard error text.
                    if (runningProcess.ExitCode != expectedExitCode)
                        throw new System.InvalidOperationException(string.Format(
                                rdlfrj.ifhtly(10666),
                                expectedExitCode,
                                runningProcess.ExitCode,
                                errorTask != null ? errorTask.Result : string.Empty));
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception so its cause is not lost.
                throw new ProcessException(rdlfrj.ifhtly(9828) + fileName + rdlfrj.ifhtly(9808) + arguments, ex);
            }
        }
    }
}
