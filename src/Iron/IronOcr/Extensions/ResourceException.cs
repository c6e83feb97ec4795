/*
 * Sealed exception type carrying only a message passed to Exception.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class ResourceException : Exception
    {
        public ResourceException(string message) : base(message)
        {
        }
    }
}
