/*
 * Writes information, error and warning events to one shared TraceSource named endiron, so output
 * goes to whatever listeners that source has configured.
 */
using System.Diagnostics;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    internal static class PrivateLogger
    {
        private static readonly TraceSource traceSource = new TraceSource("endiron");

        /// <summary>
        /// Each message is formatted with the current culture before tracing, with event id 0; a
        /// mismatched format and argument list throws from string.Format.
        /// </summary>
        public static void Info(string format, params object[] args)
        {
            traceSource.TraceEvent(TraceEventType.Information, 0, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        public static void Error(string format, params object[] args)
        {
            traceSource.TraceEvent(TraceEventType.Error, 0, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        public static void Warning(string format, params object[] args)
        {
            traceSource.TraceEvent(TraceEventType.Warning, 0, string.Format(CultureInfo.CurrentCulture, format, args));
        }
    }
}
