/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException17 : LibraryException
    {
        public LibraryException17(string message)
            : base(message) { }
    }
}
