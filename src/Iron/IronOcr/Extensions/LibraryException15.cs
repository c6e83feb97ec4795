/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException15 : LibraryException
    {
        public LibraryException15(string message)
            : base(message) { }
    }
}
