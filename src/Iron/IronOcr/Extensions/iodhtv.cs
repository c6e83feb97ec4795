/*
 * Builds an instance from arguments; returns object, not T.
 */
namespace IronOcr.Extensions
{
    internal delegate object ObjectConstructor<T>(params object[] args);
}
