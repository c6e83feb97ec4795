/*
 * Defines an internal exception type with the usual constructors: no arguments, a message, or a
 * message with an inner exception.
 */
using System;

namespace Iron.Ocr.Extensions;

class ReadingOrderException : Exception
{
    public ReadingOrderException()
    {
    }

    public ReadingOrderException(string message) : base(message)
    {
    }

    public ReadingOrderException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
