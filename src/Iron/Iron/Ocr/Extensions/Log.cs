using System.Diagnostics;
using System.Globalization;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Extension methods for the log facility.
    /// </summary>
    internal static class Log
    {
        #region Public Log Methods
        /// <summary>
        /// Writes an informational message. 
        /// </summary>
        public static void Message(string format, params object[] parameters)
        {
            // The event type and the event id both come from the embedded constants table. All
            // three levels share table entry 1 as the id and differ only in the type index.
            TraceLog_.TraceEvent((TraceEventType)EncodedConstants.GetInt32(3), EncodedConstants.GetInt32(1), string.Format(CultureInfo.CurrentCulture, format, parameters));
        }

        /// <summary>
        /// Writes a warning message. 
        /// </summary>
        public static void Warning(string format, params object[] parameters)
        {
            // Message, Warning and Error follow the same pattern. Only the constants index for the
            // event type changes.
            TraceLog_.TraceEvent((TraceEventType)EncodedConstants.GetInt32(7), EncodedConstants.GetInt32(1), string.Format(CultureInfo.CurrentCulture, format, parameters));
        }

        /// <summary>
        /// Writes an error message. 
        /// </summary>
        public static void Error(string format, params object[] parameters)
        {
            // The text is formatted with the current culture, unlike the invariant output of
            // ObjectConversion. A bad format string throws here, inside the logging call.
            TraceLog_.TraceEvent((TraceEventType)EncodedConstants.GetInt32(9), EncodedConstants.GetInt32(1), string.Format(CultureInfo.CurrentCulture, format, parameters));
        }

        #endregion

        #region TraceSource

        /// <summary>
        /// Our private trace source.
        /// </summary>
        private readonly static TraceSource TraceLog_ = new TraceSource(EncodedStrings.Get(51482));

        #endregion
    }
}
