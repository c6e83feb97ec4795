/*
 * A message-only exception on ExceptionBase and the parent of eighteen numbered subclasses.
 */
namespace IronOcr.Extensions
{
    internal class LibraryException : ExceptionBase
    {
        public LibraryException(string message)
            : base(message) { }
    }
}
