/*
 * Static logging hub: each Log call fans one message out to a log file, the console and every
 * subscribed Logger handler, with LoggingMode flags deciding whether the file and console outputs
 * run. File and console writes share a lock on the LogManager type so lines from concurrent
 * threads do not interleave, while the subscriber list has its own lock. Write failures in each
 * output are caught and ignored. The first Log call writes a header line built from assembly
 * details and the full log path before the caller's message.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal static class LogManager
    {
        /// <summary>
        /// Set to true only after the parent directory step completes, so EnsureLogDirectory does
        /// the work once per process.
        /// </summary>
        private static bool _logDirectoryReady;
        /// <summary>
        /// Cleared before the header is logged, so the nested Log call that writes the header does
        /// not write it again.
        /// </summary>
        private static bool _isFirstLog;
        private static string _logFilePath;
        private static LoggingModes _loggingMode;
        /// <summary>
        /// Subscribers of the Logger event; every add, remove and raise takes a lock on this list.
        /// </summary>
        private static readonly List<Action<string>> _loggers;
        /// <summary>
        /// Held in a static field so its finalizer can write a last line to the log file.
        /// </summary>
        private static readonly ShutdownLogger _shutdownLogger;

        /// <summary>
        /// Adds and removes from other threads wait until a raise in progress has finished walking
        /// the list.
        /// </summary>
        public static event Action<string> Logger
        {
            add
            {
                lock (_loggers)
                {
                    _loggers.Add(value);
                }
            }

            remove
            {
                lock (_loggers)
                {
                    _loggers.Remove(value);
                }
            }
        }

        public static string LogFilePath
        {
            get
            {
                return _logFilePath;
            }
            set
            {
                _logFilePath = value;
            }
        }

        public static LoggingModes LoggingMode
        {
            get
            {
                return _loggingMode;
            }
            set
            {
                _loggingMode = value;
            }
        }

        /// <summary>
        /// LogFilePath may name a file, which is deleted, or a directory, whose matching files are
        /// each deleted with individual failures skipped; any other error is swallowed.
        /// </summary>
        public static void ClearLog()
        {
            try
            {
                lock (typeof(LogManager))
                {
                    if (File.Exists(LogFilePath))
                    {
                        File.Delete(LogFilePath);
                    }
                    else if (Directory.Exists(LogFilePath))
                    {
                        var directory = new DirectoryInfo(LogFilePath);
                        foreach (FileInfo file in directory.EnumerateFiles(iodiio.agynar("", 61508)))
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
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the parent directory of LogFilePath on first need; a bare file name has no
        /// directory part and just marks it ready. If creation throws, the flag stays false and the
        /// next write tries again.
        /// </summary>
        private static void EnsureLogDirectory()
        {
            try
            {
                lock (typeof(LogManager))
                {
                    if (_logDirectoryReady)
                    {
                        return;
                    }
                    string directoryName = Path.GetDirectoryName(LogFilePath);
                    if (!string.IsNullOrWhiteSpace(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    _logDirectoryReady = true;
                }
            }
            catch (Exception)
            {
            }
        }

        static LogManager()
        {
            _logDirectoryReady = false;
            _loggingMode = LoggingModes.None;
            _logFilePath = iodiio.agynar("", 57991);
            _loggers = new List<Action<string>>();
            _shutdownLogger = new ShutdownLogger();
            _isFirstLog = true;
        }

        /// <summary>
        /// Sends the message to each output in a fixed order: file, console, debug, sink, then
        /// subscribed handlers.
        /// </summary>
        public static void Log(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (_isFirstLog)
            {
                _isFirstLog = false;
                // The header goes through this same method, so it reaches every output before the
                // caller's message.
                iodfss assemblyInfo = iodfst.yrkkye();
                Log(string.Format(iodiio.agynar("", 59095), assemblyInfo.Name, assemblyInfo.hmdipr, Path.GetFullPath(LogFilePath)), (ConsoleColor) iodiil.agynah(7));
            }
            LogToFile(message);
            LogToConsole(message, color);
            LogToDebug(message);
            LogToSink(message);
            RaiseLogEvent(message);
        }

        public static void LogException(Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            string message = (exception != null) ? exception.ToString() : null;
            if (message == null)
            {
                message = iodiio.agynar("", 61150);
            }
            Log(message, (ConsoleColor) iodiil.agynah(7));
        }

        /// <summary>
        /// Writes the message first and then the exception text as a second, separate entry.
        /// </summary>
        public static void Log(string message, Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            Log(message, (ConsoleColor) iodiil.agynah(7));
            LogException(exception, (ConsoleColor) iodiil.agynah(8));
        }

        /// <summary>
        /// Extension that logs the exception and returns it unchanged, so a caller can write throw
        /// ex.LogAndReturn().
        /// </summary>
        public static Exception LogAndReturn(this Exception exception)
        {
            LogException(exception, (ConsoleColor) iodiil.agynah(8));
            return exception;
        }

        private static void LogToSink(string message)
        {
        }

        private static void LogToFile(string message)
        {
            // Skipped unless LoggingMode has this flag set.
            if (!LoggingMode.HasFlag((LoggingModes) iodiil.agynah(9)))
            {
                return;
            }
            EnsureLogDirectory();
            lock (typeof(LogManager))
            {
                try
                {
                    // Each entry is one appended line holding the current local time and the
                    // message; AppendAllText creates the file if it is missing.
                    File.AppendAllText(LogFilePath, string.Format(iodiio.agynar("", 59241), DateTime.Now, message, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
        }

        private static void LogToConsole(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (!LoggingMode.HasFlag((LoggingModes) iodiil.agynah(11)))
            {
                return;
            }
            lock (typeof(LogManager))
            {
                // The previous color is restored in finally so a failed write does not leave the
                // console recolored.
                ConsoleColor foregroundColor = Console.ForegroundColor;
                try
                {
                    Console.ForegroundColor = color;
                    Console.WriteLine(message);
                }
                catch (Exception)
                {
                }
                finally
                {
                    Console.ForegroundColor = foregroundColor;
                }
            }
        }

        private static void LogToDebug(string message)
        {
            LoggingMode.HasFlag(LoggingModes.DebugOutput);
        }

        private static void RaiseLogEvent(string message)
        {
            // Handlers run while the list is locked, and each handler's exception is caught so the
            // remaining handlers still run.
            lock (_loggers)
            {
                foreach (Action<string> logger in _loggers)
                {
                    try
                    {
                        logger(message);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Turns backslashes into forward slashes, then replaces each character that is invalid in
        /// a file name or path with a fixed replacement string.
        /// </summary>
        private static string SanitizeFilePath(string path)
        {
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            path = path.Replace('\\', '/');
            foreach (char ch in invalidChars)
            {
                if (ch.ToString().Contains(iodiio.agynar("", 0xf32f)))
                {
                    path = path.Replace(iodiio.agynar("", 62287), iodiio.agynar("", 59551));
                }
                else
                {
                    path = path.Replace(ch.ToString(), iodiio.agynar("", 59551));
                }
            }
            return path;
        }

        /// <summary>
        /// Its finalizer runs when the runtime finalizes the instance held in _shutdownLogger, and
        /// writes a line only if file logging is enabled at that moment.
        /// </summary>
        private sealed class ShutdownLogger
        {
            ~ShutdownLogger()
            {
                LogManager.LogToFile(iodiio.agynar("", 58608));
            }
        }

        /// <summary>
        /// Flags combine bitwise; All is 15, the union of DebugOutput, Console, Custom and File
        /// (1+2+4+8).
        /// </summary>
        [Flags]
        public enum LoggingModes
        {
            None = 0,
            DebugOutput = 1,
            Console = 2,
            Custom = 4,
            File = 8,
            All = 15
        }
    }
}
