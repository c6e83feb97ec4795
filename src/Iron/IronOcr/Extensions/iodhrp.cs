/*
 * Parameterless factory producing a T.
 */
namespace IronOcr.Extensions
{
    internal delegate T Creator<T>();
}
