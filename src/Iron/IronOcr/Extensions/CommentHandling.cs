/*
 * Two-value switch, Ignore = 0 and Load = 1, so a zero-initialized field selects Ignore.
 */
namespace IronOcr.Extensions
{
    internal enum CommentHandling
    {
        Ignore = 0,
        Load = 1,
    }
}
