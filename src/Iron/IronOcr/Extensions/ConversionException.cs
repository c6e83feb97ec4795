/*
 * Sealed exception type adding nothing beyond the message passed to Exception.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class ConversionException : Exception
    {
        public ConversionException(string message) : base(message)
        {
        }
    }
}
