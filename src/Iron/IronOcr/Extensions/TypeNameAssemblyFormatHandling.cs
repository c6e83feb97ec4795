/*
 * Simple (0) is the default; Full is 1.
 */
namespace IronOcr.Extensions
{
    internal enum TypeNameAssemblyFormatHandling
    {
        Simple = 0,
        Full = 1,
    }
}
