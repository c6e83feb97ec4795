/*
 * Declares an internal exception type built from a message, optionally with the exception that
 * caused it.
 */
namespace Iron.Ocr.Extensions
{
    using System;

    internal class ProcessException: Exception
    {
        public ProcessException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passes the causing exception to the base class, which exposes it as InnerException.
        /// </summary>
        public ProcessException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
