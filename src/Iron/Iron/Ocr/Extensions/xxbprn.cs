/*
 * Declares three exception types: one built directly on Exception with the usual three
 * constructors, and two built on xxbprv that each take a message and, optionally, an inner
 * exception, passing both straight to the base constructor.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class ExtensionException : Exception
    {
        public ExtensionException()
        {
        }

        public ExtensionException(string message) : base(message)
        {
        }

        public ExtensionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// This type has no parameterless constructor, so each throw must supply a message.
    /// </summary>
    internal class ExtensionOperationException : xxbprv
    {
        public ExtensionOperationException(string message) : base(message)
        {
        }

        public ExtensionOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ExtensionArgumentException : xxbprv
    {
        public ExtensionArgumentException(string message) : base(message)
        {
        }

        public ExtensionArgumentException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
