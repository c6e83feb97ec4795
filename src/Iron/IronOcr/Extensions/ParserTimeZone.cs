/*
 * Unspecified is 0; local zones split into west and east of UTC.
 */
namespace IronOcr.Extensions
{
    internal enum ParserTimeZone
    {
        Unspecified = 0,
        Utc = 1,
        LocalWestOfUtc = 2,
        LocalEastOfUtc = 3,
    }
}
