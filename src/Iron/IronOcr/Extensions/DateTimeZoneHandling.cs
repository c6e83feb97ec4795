/*
 * Four time-zone modes; Local is 0, so it is the default.
 */
namespace IronOcr.Extensions
{
    internal enum DateTimeZoneHandling
    {
        Local = 0,
        Utc = 1,
        Unspecified = 2,
        RoundtripKind = 3,
    }
}
