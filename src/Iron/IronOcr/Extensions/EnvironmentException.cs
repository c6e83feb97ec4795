/*
 * A message-only exception on ExceptionBase and the parent of sixteen numbered subclasses.
 */
namespace IronOcr.Extensions
{
    internal class EnvironmentException : ExceptionBase
    {
        public EnvironmentException(string message)
            : base(message) { }
    }
}
