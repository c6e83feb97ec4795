/*
 * Exception type for extension code that adds nothing beyond the three standard constructors, each
 * passing its arguments straight to Exception.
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
        public ExtensionException(string message,
                                  Exception
                                      innerException) : base(message, innerException)
        {
        }
    }
}
