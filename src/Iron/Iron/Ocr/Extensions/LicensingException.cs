namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when IronOCR is being used for an unlicensed usage.
    /// </summary>
    class LicensingException : System.Exception
    {
        /// <inheritdoc cref="System.Exception()" />
        public LicensingException()
        {
        }

        /// <inheritdoc cref="System.Exception(string)" />
        public LicensingException(string message)
            : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)" />
        public LicensingException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
