/*
 * Stores an optional timeout and a separate on/off flag; neither property affects the other.
 */
namespace IronOcr.Extensions
{
    internal sealed class TimeoutSettings
    {
        private System.TimeSpan? timeout;
        private bool enabled;

        /// <summary>
        /// Null means no timeout was set; zero or negative spans are stored unchanged.
        /// </summary>
        public System.TimeSpan? Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
