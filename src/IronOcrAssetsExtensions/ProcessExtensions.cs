using System;
using System.Diagnostics;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Extensions to the process class. 
    /// </summary>
    internal static class ProcessExtensions
    {
        /// <summary>
        /// Attempts to run a process and blocks until it exits.
        /// </summary>
        /// <param name="process">The process to attempt to start.</param>
        /// <param name="arguments">The arguments to pass down to the process.</param>
        /// <param name="expectedExitCode">The expected exit code for the application.</param>
        /// <exception cref="ExtendedException">Occurs on a range of running issues.</exception>
        public static void RunProcess(string process, string arguments, int expectedExitCode = 0)
        {
            try
            {
                using (Process p = new Process
                {
                    StartInfo = new ProcessStartInfo(process, arguments)
                    {
                        RedirectStandardError = false,
                        RedirectStandardInput = false,
                        RedirectStandardOutput = false,
                        UseShellExecute = true,
                        ErrorDialog = true,
                        CreateNoWindow = false
                    }
                })
                {
                    if (!p.Start())
                    {
                        throw new InvalidOperationException("Internal process failed to start.");
                    }

                    p.WaitForExit();

                    if (p.ExitCode != expectedExitCode)
                    {
                        throw new InvalidOperationException(String.Format("Process exited with exit code [{0}]. Expected exit code [{1}]. Standard error: [{2}].", p.ExitCode, expectedExitCode, p.StartInfo.RedirectStandardError ? p.StandardError.ReadToEnd() : string.Empty));
                    }
                }
            }
            catch (Exception e)
            {
                throw new ExtendedException("Failed to start application [" + process + "] with agruments [" + arguments, e);
            }
        }
    }
}
