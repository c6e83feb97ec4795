/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException05 : LibraryException
    {
        public LibraryException05(string message)
            : base(message) { }
    }
}
