/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException12 : LibraryException
    {
        public LibraryException12(string message)
            : base(message) { }
    }
}
