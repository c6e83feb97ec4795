/*
 * Declares an internal exception type with no members of its own that forwards an optional message
 * and inner exception to Exception.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class OcrExtensionException : Exception
    {
        public OcrExtensionException()
        {
        }

        public OcrExtensionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException so its details survive wrapping.
        /// </summary>
        public OcrExtensionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
