/*
 * Holds four byte constants, valued zero through three, in ascending order.
 */
namespace IronOcr.Extensions
{
    internal abstract class ByteModes
    {
        public const byte First = 0;
        public const byte Second = 1;
        public const byte Third = 2;
        public const byte Fourth = 3;
    }
}
