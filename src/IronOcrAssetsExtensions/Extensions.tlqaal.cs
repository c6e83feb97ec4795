/*
 * Sends each log message to an optional callback, then to an optional log file, then to the
 * console. EnableFileLogging picks the file path and writes an opening line. AppendToLogFile
 * writes timestamped lines while file logging is on, and DeleteLogFiles removes log files. File
 * writes and deletes both lock on the current log path string, so they do not interleave. The
 * start timestamp set in the static constructor names the file, and a notifier object's finalizer
 * writes a closing line.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;

    internal static class Logger
    {
        private static bool loggingEnabled;
        /// <summary>
        /// Captured once in the static constructor, so every log file created by this process
        /// carries the same start time in its name.
        /// </summary>
        private static readonly string startTimestamp;
        private static string logFilePath;
        private static readonly ShutdownNotifier shutdownNotifier;

        /// <summary>
        /// Receives every message passed to Log(string, ConsoleColor) before the file and console
        /// output happen.
        /// </summary>
        public static Action<string> LogCallback;
        public static bool Verbose;
        public static bool SilenceConsole;

        /// <param name="path">directory or file path</param>
        public static void DeleteLogFiles(string path)
        {
            try
            {
                // Locks on the string held in logFilePath, the same object AppendToLogFile locks
                // on, so a delete and an append on an unchanged path cannot overlap.
                string lockObject = logFilePath;
                bool lockTaken = tlqbmv.cxgscu(1) != 0;
                try
                {
                    // Monitor.Enter sets lockTaken only once the lock is held, so the finally
                    // block releases only a lock that was actually taken.
                    Monitor.Enter(lockObject, ref lockTaken);
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    else if (Directory.Exists(path))
                    {
                        DirectoryInfo di = new DirectoryInfo(path);

                        // Only files matching the pattern are removed. Each delete has its own
                        // catch, so one locked file does not stop the rest from being deleted.
                        foreach (var file in di.EnumerateFiles(tlqbmy.cxgscu("", 59621)))
                        {
                            try
                            {
                                file.Delete();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(lockObject);
                }
            }
            catch (Exception)
            {
                // Deliberately failing silently
            }
        }

        /// <param name="fileName"></param>
        /// <param name="loggingPath"></param>
        public static void EnableFileLogging(string fileName, string loggingPath)
        {
            try
            {
                loggingEnabled = tlqbmv.cxgscu(0) != 0;
                // An existing file, or a name that contains the given character, is taken as the
                // log file itself. Any other path is treated as a directory.
                if (System.IO.File.Exists(loggingPath) || Enumerable.Contains(Path.GetFileName(loggingPath), (char)tlqbmv.cxgscu(73)))
                {
                    if (!File.Exists(loggingPath))
                    {
                        // Creates the parent folder of a new log file. File.AppendAllText creates
                        // the file itself on the first write.
                        Directory.CreateDirectory(Path.GetDirectoryName(loggingPath));
                    }
                    logFilePath = loggingPath;
                }
                else
                {
                    _ = Directory.CreateDirectory(loggingPath);
                    // Builds the file name from fileName, a fixed separator, the sanitized start
                    // timestamp and a fixed suffix. Runs started at different times therefore
                    // write to separate files in the same directory.
                    logFilePath = Path.Combine(loggingPath, string.Concat(fileName, tlqbmy.cxgscu("", 62696), SanitizeFileName(startTimestamp), tlqbmy.cxgscu("", 61045)));
                }

                // Writes an opening line right away. Any failure in this method is swallowed, so
                // enabling logging never throws to the caller.
                AppendToLogFile(tlqbmy.cxgscu("", 58043));
            }
            catch (Exception)
            {
                // Deliberately failing silently
            }
        }

        /// <param name="rawFileName"></param>
        /// <returns></returns>
        private static string SanitizeFileName(string rawFileName)
        {
            // Merges the invalid file-name and path characters. A character that appears in both
            // lists is replaced on its first pass, so the second pass changes nothing.
            string invalids = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            rawFileName = rawFileName.Replace((char)tlqbmv.cxgscu(84), (char)tlqbmv.cxgscu(69));
            foreach (char c in invalids)
            {
                rawFileName = rawFileName.Replace(tlqbmy.cxgscu("", 60486), tlqbmy.cxgscu("", 62403));
                rawFileName = rawFileName.Replace(c.ToString(), tlqbmy.cxgscu("", 62403));
            }

            return rawFileName;
        }

        public static void DisableFileLogging()
        {
            loggingEnabled = tlqbmv.cxgscu(1) != 0;
        }

        static Logger()
        {
            // The timestamp uses a fixed format string. SanitizeFileName later turns the result
            // into text that is valid in a file name.
            startTimestamp = DateTime.Now.ToString(tlqbmy.cxgscu("", 61095));
            shutdownNotifier = new ShutdownNotifier();
        }

        /// <param name="logLine"></param>
        private static void AppendToLogFile(string logLine)
        {
            // Checked again here because the finalizer and EnableFileLogging call this method
            // directly, without going through Log.
            if (!loggingEnabled)
            {
                return;
            }

            string lockObject = logFilePath;
            bool lockTaken = tlqbmv.cxgscu(1) != 0;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                try
                {
                    // Each line is prefixed with the current time in a fixed format. Write errors
                    // are ignored so that logging never breaks the caller.
                    File.AppendAllText(logFilePath, string.Concat(tlqbmy.cxgscu("", 61295), DateTime.Now.ToString(tlqbmy.cxgscu("", 59028)), tlqbmy.cxgscu("", 62997), logLine, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockObject);
            }
        }

        /// <param name="message"></param>
        /// <param name="color"></param>
        public static void Log(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (LogCallback != null)
                LogCallback?.Invoke(message);
            if (loggingEnabled)
                AppendToLogFile(message);
            if (!SilenceConsole)
            {
                // The previous console color is restored after writing, so later console output
                // keeps its own color.
                ConsoleColor consoleColor = Console.ForegroundColor;
                Console.ForegroundColor = color;
                Console.WriteLine(message);
                Console.ForegroundColor = consoleColor;
            }
        }

        /// <param name="exception"></param>
        /// <param name="color"></param>
        public static void Log(Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            // A null exception logs a fixed fallback text instead of throwing.
            Log(exception?.ToString() ?? tlqbmy.cxgscu("", 63177), (ConsoleColor)tlqbmv.cxgscu(17));
        }

        /// <param name="message"></param>
        /// <param name="exception"></param>
        /// <param name="color"></param>
        public static void Log(string message, Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            // Writes the message and the exception as two separate entries, with the message
            // first.
            Log(message, (ConsoleColor)tlqbmv.cxgscu(17));
            Log(exception, (ConsoleColor)tlqbmv.cxgscu(18));
        }

        /// <param name="exception"></param>
        public static Exception Log(this Exception exception)
        {
            // Returns the same exception, so a caller can log and rethrow in one expression, as in
            // throw ex.Log().
            Log(exception, (ConsoleColor)tlqbmv.cxgscu(18));

            return exception;
        }

        /// <summary>
        /// The static field keeps the single instance reachable, so its finalizer can run only when
        /// the runtime finalizes objects still held by statics. It then appends a closing line
        /// through AppendToLogFile, which writes nothing unless file logging is on.
        /// </summary>
        private sealed class ShutdownNotifier
        {
            ~ShutdownNotifier()
            {
                Logger.AppendToLogFile(tlqbmy.cxgscu("", 60346));
            }
        }
    }
}
