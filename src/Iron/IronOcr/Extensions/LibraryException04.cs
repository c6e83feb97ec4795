/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException04 : LibraryException
    {
        public LibraryException04(string message)
            : base(message) { }
    }
}
