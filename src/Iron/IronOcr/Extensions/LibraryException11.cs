/*
 * A sealed LibraryException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class LibraryException11 : LibraryException
    {
        public LibraryException11(string message)
            : base(message) { }
    }
}
