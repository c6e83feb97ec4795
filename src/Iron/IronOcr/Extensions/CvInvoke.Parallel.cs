/*
 * Holds one byte constant, DefaultValue, equal to 1, on an abstract non-instantiable class.
 */
namespace IronOcr.Extensions
{
    internal abstract class ParallelConstants
    {
        public const byte DefaultValue = 1;
    }
}
