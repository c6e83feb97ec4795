namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when IronOCR internal components or dependencies don't match the IronOCR version
    /// required for it to run.
    /// </summary>
    class DependencyException : System.Exception
    {
        /// <inheritdoc cref="System.Exception()" />
        public DependencyException()
        {
        }

        /// <inheritdoc cref="System.Exception(string)" />
        public DependencyException(string message) : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)" />
        public DependencyException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
