/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException08 : LibraryException
    {
        public LibraryException08(string message)
            : base(message) { }
    }
}
