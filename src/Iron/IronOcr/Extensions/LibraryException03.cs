/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException03 : LibraryException
    {
        public LibraryException03(string message)
            : base(message) { }
    }
}
