namespace IronOcr.Extensions
{
    internal sealed class IndexedByteValue : IIndexedValue<byte>
    {
        private IndexedByteValue(int index, byte value)
        {
            Index = index;
            Value = value;
        }

        /// <summary>
        /// Shared instance whose index and value are both Quantum.Max.
        /// </summary>
        public static IndexedByteValue Default { get; } = new IndexedByteValue(Quantum.Max, Quantum.Max);

        public int Index { get; }

        public byte Value { get; }

        public IIndexedValue<double> ToDouble()
        {
            return new IndexedValue<double>(Index, Value);
        }
    }

    internal sealed class IndexedValue<T> : IIndexedValue<T>
    {
        public IndexedValue(int index, T value)
        {
            Index = index;
            Value = value;
        }

        public int Index { get; }

        public T Value { get; }

        public IIndexedValue<double> ToDouble()
        {
            // Casting through object unboxes, so this works only when T is double; any other T,
            // even int or float, throws InvalidCastException.
            return new IndexedValue<double>(Index, (double)(object)Value);
        }
    }
}
