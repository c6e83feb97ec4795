/*
 * Parse outcome; None (0) is distinct from Success (1).
 */
namespace IronOcr.Extensions
{
    internal enum ParseResult
    {
        None = 0,
        Success = 1,
        Overflow = 2,
        Invalid = 3,
    }
}
