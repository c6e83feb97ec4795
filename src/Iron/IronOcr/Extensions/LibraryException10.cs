/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException10 : LibraryException
    {
        public LibraryException10(string message)
            : base(message) { }
    }
}
