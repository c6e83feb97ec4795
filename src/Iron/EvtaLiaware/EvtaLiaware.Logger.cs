using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Logging;

namespace EvtaLiaware
{
    /// <summary>
    /// Static log sink; every message goes to each target enabled in LoggingMode and to all
    /// MessageLogged subscribers.
    /// </summary>
    public static class Logger
    {
        static bool IsInitialised = false;
        static bool IntroMessageMissing = true;

        /// <summary>
        /// Enables subscription to log messages as they are produced
        /// </summary>
        static readonly List<Action<string>> MessageLoggedCallbacks = new List<Action<string>>();

        /// <summary>
        /// Its finalizer writes an end-of-session line to the file when this static object is
        /// collected, usually at process shutdown.
        /// </summary>
        static readonly SessionEndMarker SessionEnd = new SessionEndMarker();

        /// <summary>
        /// Enables subscription to log messages as they are produced
        /// </summary>
        public static event Action<string> MessageLogged
        {
            // The callback list is locked so subscribing cannot race with OnMessageLogged
            // iterating it.
            add
            {
                lock (MessageLoggedCallbacks)
                {
                    MessageLoggedCallbacks.Add(value);
                }
            }
            remove
            {
                lock (MessageLoggedCallbacks)
                {
                    _ = MessageLoggedCallbacks.Remove(value);
                }
            }
        }
        [Flags]
        public enum LoggingModes
        {
            None = 0x00,
            DebugOutputWindow = 0x01,
            Console = 0x02,
            Custom = 0x04,
            File = 0x08,
            /// <summary>
            /// All is the union of the four single-bit modes; flags combine, e.g. Console | File =
            /// 0x0A.
            /// </summary>
            All = 0x0F
        }

        /// <summary>
        /// Marks the end of a session when it is finalized.
        /// </summary>
        private sealed class SessionEndMarker
        {
            ~SessionEndMarker()
            {
                LogToFile("--End of session--");
            }
        }

        /// <summary>
        /// Get/Set CustomLogger where 'LoggingMode.Custom' modes will write to.
        /// </summary>
        /// <returns></returns>
        public static ILogger CustomLogger { get; set; } = null;
        /// <summary>
        /// File path for log file.
        /// </summary>
        /// <returns></returns>
        public static string LogFilePath { get; set; } = @"logs/EvtaLiaware.log";
        /// <summary>
        /// Specify how and if EvtaLiaware logs are written.
        /// </summary>
        /// <returns></returns>
        public static LoggingModes LoggingMode { get; set; } = LoggingModes.None;

        /// <summary>
        /// Clears and deletes the current log file
        /// </summary>
        public static void ClearLogs()
        {
            try
            {
                // Shares the typeof(Logger) lock with the file writer so a delete cannot
                // interleave with an append.
                lock (typeof(Logger))
                {
                    if (File.Exists(LogFilePath))
                    {
                        File.Delete(LogFilePath);
                    }
                    else if (Directory.Exists(LogFilePath))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(LogFilePath);
                        foreach (System.IO.FileInfo file in dirInfo.EnumerateFiles("EvtaLiaware.log", SearchOption.AllDirectories))
                        {
                            try { file.Delete(); } catch { }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Log a message based on the configured LoggingMode.
        /// </summary>
        public static void Log(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {

            // Intro message
            if (IntroMessageMissing)
            {
                // Cleared before the recursive Log call so the intro message is written once and
                // does not recurse again.
                IntroMessageMissing = false;
                var callingAssembly = AssemblyInfoProvider.GetCallingAssembly();
                var introMessage = $"EvtaLiaware Logger initialized for {callingAssembly.Name} {callingAssembly.Version}. Log File: {Path.GetFullPath(LogFilePath)}";
                Log(introMessage, ConsoleColor.DarkYellow);
            }

            // Log message immediately
            LogToFile(message);
            LogToDebugWindow(message);
            LogToConsole(message, color);
            LogToCustomLogger(message);
            OnMessageLogged(message);
        }

        /// <summary>
        /// Log an Exception
        /// </summary>
        public static void Log(Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            // A null exception is logged as the text "null exception" instead of throwing.
            Log(exception?.ToString() ?? "null exception", color);
        }

        /// <summary>
        /// Log a message associated with an exception
        /// </summary>
        public static void Log(string message, Exception exception, ConsoleColor color = ConsoleColor.DarkRed)
        {
            Log(message, ConsoleColor.DarkYellow);
            Log(exception, color);
        }

        /// <summary>
        /// Logs the exception and returns it, so that the caller can throw it.
        ///
        /// Note that you may need to manually enable logging to file, eg. Logging.LoggingMode = Logger.LoggingModes.File;
        /// </summary>
        public static Exception LogAndThrow(this Exception exception)
        {
            Log(exception, ConsoleColor.DarkRed);
            return exception;
        }

        /// <summary>
        /// Initialise Logging. Called automatically once on first call to a Log* method
        /// </summary>
        static void LogInitialisation()
        {
            try
            {
                // prevent multiple logging instances
                lock (typeof(Logger))
                {
                    // Runs once; later calls return under the lock, and a failure leaves
                    // IsInitialised false so a later call retries.
                    if (IsInitialised)
                    {
                        return;
                    }
                    var dir = Path.GetDirectoryName(LogFilePath);
                    // A bare file name has no directory part, so nothing is created.
                    if (!string.IsNullOrWhiteSpace(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    IsInitialised = true;
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }


        /// <summary>
        /// Log to CustomLogger.
        /// </summary>
        private static void LogToCustomLogger(string message)
        {
            if (LoggingMode.HasFlag(LoggingModes.Custom) && CustomLogger != null)
            {
                lock (typeof(Logger))
                {
                    CustomLogger?.LogInformation(message);
                }
            }
        }

        /// <summary>
        /// Log to File
        /// </summary>
        private static void LogToFile(string message)
        {
            if (!LoggingMode.HasFlag(LoggingModes.File))
                return;
            LogInitialisation();
            lock (typeof(Logger))
            {
                try
                {
                    // Each line is prefixed with the local time; write errors are swallowed so
                    // logging never throws to the caller.
                    File.AppendAllText(LogFilePath, $"{DateTime.Now}: {message}{Environment.NewLine}");
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Log to Console
        /// </summary>
        private static void LogToConsole(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (!LoggingMode.HasFlag(LoggingModes.Console))
                return;
            lock (typeof(Logger))
            {
                // Saved and restored in finally so the console colour is left as found even if
                // writing fails.
                var stored = Console.ForegroundColor;
                try
                {
                    Console.ForegroundColor = color;
                    Console.WriteLine(message);
                }
                catch (Exception)
                {
                    // avoid crash writing to console null
                }
                finally
                {
                    Console.ForegroundColor = stored;
                }
            }
        }

        /// <summary>
        /// Log to Visual Studio Debug Output window
        /// </summary>
        private static void LogToDebugWindow(string message)
        {
            // Only checks the flag; nothing is written in any mode.
            if (!LoggingMode.HasFlag(LoggingModes.DebugOutputWindow))
                return;
        }

        static void OnMessageLogged(string message)
        {
            // Callbacks run while the lock is held, so a callback that subscribes or unsubscribes
            // on another thread waits, and one callback's exception does not stop the rest.
            lock (MessageLoggedCallbacks)
            {
                foreach (var callback in MessageLoggedCallbacks.ToArray())
                {
                    try
                    {
                        callback.Invoke(message);
                    }
                    catch (Exception)
                    {
                        // we don't need to handle the exception
                        // for example if a given callback is disposed already, or if there is an issue
                        // this is why we don't want to throw an exception
                    }
                }
            }
        }
    }
}
