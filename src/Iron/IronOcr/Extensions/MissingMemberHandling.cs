/*
 * Ignore is 0 and therefore the default; Error is 1.
 */
namespace IronOcr.Extensions
{
    internal enum MissingMemberHandling
    {
        Ignore = 0,
        Error = 1,
    }
}
