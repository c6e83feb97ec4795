/*
 * Include is 0 and therefore the default; Ignore is 1.
 */
namespace IronOcr.Extensions
{
    internal enum NullValueHandling
    {
        Include = 0,
        Ignore = 1,
    }
}
