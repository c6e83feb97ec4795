namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception that is thrown when an IronOCR dependency is found leaked.
    /// </summary>
    class DependencyLeakedException : System.Exception
    {
        /// <inheritdoc cref="System.Exception()"/>
        public DependencyLeakedException()
        {
        }

        /// <inheritdoc cref="System.Exception(string)"/>
        public DependencyLeakedException(string message)
            : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)"/>
        public DependencyLeakedException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
