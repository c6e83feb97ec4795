/*
 * Declares an empty internal static class, visible only within this assembly.
 */
namespace IronOcr.Extensions
{
    internal static class ExifTagTypeResolver
    {
    }
}
