/*
 * Sealed exception type whose only content is the given message.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        {
        }
    }
}
