/*
 * Rebuilds an exception chain as plain Exception objects that carry only the messages, recursing
 * through InnerException so each level loses its stack trace; a null input returns null.
 */
using System;

namespace IronOcr.Exceptions
{
    internal static class ExceptionExt
    {
        public static Exception DropStackTraces(this Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            return new Exception(exception.Message, DropStackTraces(exception.InnerException));
        }
    }
}
