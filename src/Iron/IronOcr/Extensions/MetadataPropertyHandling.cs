/*
 * Three metadata modes; Default is 0.
 */
namespace IronOcr.Extensions
{
    internal enum MetadataPropertyHandling
    {
        Default = 0,
        ReadAhead = 1,
        Ignore = 2,
    }
}
