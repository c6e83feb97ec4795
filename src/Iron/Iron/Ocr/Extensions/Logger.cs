namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Root logger.
    /// </summary>
    internal class Logger
    {
        /// <summary>
        /// Enable Verbosity for development and troubleshooting.
        /// </summary>
        public static bool EnableDebug { get; internal set; }
    }
}
