using System;

namespace IronOcr.Exceptions
{
    internal class NamespaceDoc
    {
    }

    /// <summary>
    /// Thrown when a license is invalid or inappropriate.
    /// </summary>
    internal class IronOcrLicensingException : IronOcrProductException
    {
        /// <inheritdoc />
        public IronOcrLicensingException()
        {
        }
        /// <inheritdoc />
        public IronOcrLicensingException(string message)
            : base(message)
        {
        }
        /// <inheritdoc />
        public IronOcrLicensingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown when an operation fails, providing a descriptive message as to the cause
    /// </summary>
    internal class IronOcrProductException : Exception
    {
        /// <inheritdoc />
        public IronOcrProductException()
        {
        }
        /// <inheritdoc />
        public IronOcrProductException(string message)
            : base(message)
        {
        }
        /// <inheritdoc />
        public IronOcrProductException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown when a library does not meet the minimum dictionary word requirement.
    /// </summary>
    internal class IronOcrDictionaryException : IronOcrProductException
    {
        /// <inheritdoc />
        public IronOcrDictionaryException()
        {
        }
        /// <inheritdoc />
        public IronOcrDictionaryException(string message)
            : base(message)
        {
        }
        /// <inheritdoc />
        public IronOcrDictionaryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal static class ExceptionExt
    {
        public static Exception DropStackTraces(this Exception exception) =>
            exception == null
                ? null
                : new Exception(exception.Message, exception.InnerException.DropStackTraces());
    }
}
