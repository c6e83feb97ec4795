/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException16 : LibraryException
    {
        public LibraryException16(string message)
            : base(message) { }
    }
}
