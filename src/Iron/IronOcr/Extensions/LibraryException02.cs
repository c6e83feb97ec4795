/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException02 : LibraryException
    {
        public LibraryException02(string message)
            : base(message) { }
    }
}
