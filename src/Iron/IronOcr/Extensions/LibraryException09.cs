/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException09 : LibraryException
    {
        public LibraryException09(string message)
            : base(message) { }
    }
}
