/*
 * Sealed exception type that only forwards its message to Exception.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class ProcessingException : Exception
    {
        public ProcessingException(string message) : base(message)
        {
        }
    }
}
