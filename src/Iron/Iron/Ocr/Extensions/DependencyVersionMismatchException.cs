namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when an IronOCR Internal dependency's version 
    /// doesn't match with the IronOCR Package's version.
    /// </summary>
    class DependencyVersionMismatchException : DependencyException
    {
        /// <inheritdoc cref="System.Exception(string)"/>
        public DependencyVersionMismatchException(string message)
            : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)"/>
        public DependencyVersionMismatchException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
