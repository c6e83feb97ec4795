/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException14 : LibraryException
    {
        public LibraryException14(string message)
            : base(message) { }
    }
}
