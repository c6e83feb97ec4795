/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException01 : LibraryException
    {
        public LibraryException01(string message)
            : base(message) { }
    }
}
