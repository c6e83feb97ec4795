/*
 * Holds a nullable timeout duration and an enabled flag as two independent mutable settings, with
 * no validation or check that ties them together.
 */
namespace IronOcr.Extensions
{
    internal sealed class TimeoutOptions
    {
        /// <summary>
        /// Null means no duration was set; the setter stores any span unchecked, including zero or
        /// negative ones.
        /// </summary>
        private System.Nullable<System.TimeSpan> timeout;
        /// <summary>
        /// Starts false and is not changed when a timeout is assigned.
        /// </summary>
        private bool isEnabled;

        public System.Nullable<System.TimeSpan> Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
            }
        }
    }
}
