/*
 * Pairs Rent, which takes a minimum length, with Return, which hands an array back.
 */
namespace IronOcr.Extensions
{
    internal interface IArrayPool<T>
    {
        T[] Rent(int minimumLength);
        void Return(T[] array);
    }
}
