/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException07 : LibraryException
    {
        public LibraryException07(string message)
            : base(message) { }
    }
}
