/*
 * An immutable pair of a count and a struct value that can be converted to a double-valued pair.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodhcq<T> : iodhnh<T> where T : struct
    {
        private readonly int count;

        private readonly T value;

        public iodhcq(int count, T value)
        {
            this.count = count;
            this.value = value;
        }

        public int iupibv => count;

        public T iupibw => value;

        /// <summary>
        /// The cast unboxes the value, so it succeeds only when T is double; any other T throws
        /// InvalidCastException.
        /// </summary>
        public iodhnh<double> todmdj() => new iodhcq<double>(iupibv, (double)(object)iupibw);
    }
}
