namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when IronOCR finds a dependency conflict.
    /// </summary>
    class DependencyConflictException : DependencyException
    {
        /// <inheritdoc cref="System.Exception(string)"/>
        public DependencyConflictException(string message) : base(ueuctb.gpdtli(380) + message + ueuctb.gpdtli(331))
        {
        }

        /// <summary>
        /// Unlike the one-argument constructor, this passes the message on without adding
        /// surrounding text.
        /// </summary>
        public DependencyConflictException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
