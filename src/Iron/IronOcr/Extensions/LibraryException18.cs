/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException18 : LibraryException
    {
        public LibraryException18(string message)
            : base(message) { }
    }
}
