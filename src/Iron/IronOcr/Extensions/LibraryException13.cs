/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException13 : LibraryException
    {
        public LibraryException13(string message)
            : base(message) { }
    }
}
