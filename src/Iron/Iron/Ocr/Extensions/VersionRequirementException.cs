namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when an IronOCR internal component fails to
    /// satisfy its version requirements.
    /// </summary>
    class VersionRequirementException : DependencyException
    {
        /// <summary>
        /// Passes the message to the base unchanged and adds no text of its own.
        /// </summary>
        public VersionRequirementException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the inner exception as the cause.
        /// </summary>
        public VersionRequirementException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
