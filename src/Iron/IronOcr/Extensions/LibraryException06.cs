/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException06 : LibraryException
    {
        public LibraryException06(string message)
            : base(message) { }
    }
}
