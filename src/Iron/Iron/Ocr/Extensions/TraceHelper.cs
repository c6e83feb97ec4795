/*
 * Writes formatted information, warning and error events, each with event id 0, through one shared
 * TraceSource whose name comes from the string table.
 */
using System.Diagnostics;
namespace Iron.Ocr.Extensions
{
    internal static class TraceHelper
    {
        private static readonly TraceSource source = new TraceSource(StringTable.Get(2321));

        public static void WriteInfo(string format, params object[] args)
        {
            // Formatting uses the current culture and throws FormatException when format refers to
            // more arguments than args supplies.
            source.TraceEvent(TraceEventType.Information, 0, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
        }

        public static void WriteWarn(string format, params object[] args)
        {
            source.TraceEvent(TraceEventType.Warning, 0, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));

        }

        public static void WriteError(string format, params object[] args)
        {
            source.TraceEvent(TraceEventType.Error, 0, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));

        }        
    }
}
