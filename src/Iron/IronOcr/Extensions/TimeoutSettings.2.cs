/*
 * Holds an optional timeout length and a separate enable flag as plain settable values.
 */
namespace IronOcr.Extensions
{
    internal sealed class TimeoutSettings
    {
        /// <summary>
        /// Null means no length is set, and nothing here ties this value to IsEnabled.
        /// </summary>
        private System.Nullable<System.TimeSpan> _timeout;
        private bool _isEnabled;

        public System.Nullable<System.TimeSpan> Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
    }
}
