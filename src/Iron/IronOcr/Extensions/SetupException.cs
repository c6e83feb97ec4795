/*
 * Sealed exception type that adds nothing beyond its message text.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class SetupException : Exception
    {
        public SetupException(string message) : base(message)
        {
        }
    }
}
