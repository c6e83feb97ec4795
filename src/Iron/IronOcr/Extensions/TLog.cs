/*
 * Holds one log record as five settable properties, with no validation or conversion of values.
 */
using System.Management;

namespace IronOcr.Extensions
{
    internal sealed class TLog
    {
        /// <summary>
        /// Typed as object, so any value or null can be stored, and readers must cast it.
        /// </summary>
        public object Timestamp { get; set; }
        public string EventId { get; set; }
        public string UserId { get; set; }
        public string HardwareId { get; set; }
        public string Instance { get; set; }
    }
}
