#define TRACE

using System.Diagnostics;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A class to provide logging of traces, warnings and errors.
    /// </summary>
    internal static class Logging
    {
        /// <summary>
        /// Listeners must be configured under this literal source name. TRACE is defined at the top
        /// of the file so the TraceEvent calls are compiled in.
        /// </summary>
        private static readonly TraceSource logger = new TraceSource("{IronTraceSource}");

        /// <summary>
        /// Logs a informative message about the program execution.
        /// </summary>
        /// <param name="pattern">The message format to log.</param>
        /// <param name="args">A list of custom parameters to use in the message format.</param>
        public static void Info(string pattern, params object[] args) {
            // The message is formatted with the current culture before TraceEvent is called, even
            // when no listener accepts the event. These numbers can differ from primitiveExt's
            // invariant output.
            logger.TraceEvent(TraceEventType.Information, 0, string.Format(CultureInfo.CurrentCulture, pattern, args));
        }

        /// <summary>
        /// Logs an error reported during the program execution.
        /// </summary>
        /// <param name="pattern">The message format to log.</param>
        /// <param name="args">A list of custom parameters to use in the message format.</param>
        public static void Error(string pattern, params object[] args) {
            logger.TraceEvent(TraceEventType.Error, 0, string.Format(CultureInfo.CurrentCulture, pattern, args));
        }

        /// <summary>
        /// Logs a warning reported during the program execution.
        /// </summary>
        /// <param name="pattern">The message format to log.</param>
        /// <param name="args">A list of custom parameters to use in the message format.</param>
        public static void Warning(string pattern, params object[] args) {
            logger.TraceEvent(TraceEventType.Warning, 0, string.Format(CultureInfo.CurrentCulture, pattern, args));
        }
    }
}
