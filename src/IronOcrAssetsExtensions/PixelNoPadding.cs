/*
 * Pairs an integer index with a value behind tlqarr<T>: tlqahu holds a byte and tlqahv<TValue>
 * holds any type, and neither changes after construction. wkiinm turns a pair into a
 * tlqahv<double> with the same index, which is how a byte pair is handed on as a double pair.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqahu : tlqarr<byte>
    {
        /// <summary>
        /// Shared instance with index 0 and value 0, built once by the static constructor, so every
        /// caller of Empty gets the same object.
        /// </summary>
        private static readonly tlqahu empty;
        private readonly int index;
        private readonly byte value;
        private tlqahu(int index, byte value)
        {
            this.index = index;
            this.value = value;
        }
        public static tlqahu Empty
        {
            get
            {
                return empty;
            }
        }
        public int wmbogv
        {
            get
            {
                return index;
            }
        }
        public byte wmbogw
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// The byte widens implicitly to double, so index 3 with value 200 becomes a
        /// tlqahv&lt;double&gt; holding 3 and 200.0.
        /// </summary>
        public tlqarr<double> wkiinm()
        {
            return new tlqahv<double>(wmbogv, wmbogw);
        }
        static tlqahu()
        {
            empty = new tlqahu(0, 0);
        }
    }
    internal sealed class tlqahv<TValue> :
        tlqarr<TValue>
    {
        private readonly int index;
        private readonly TValue value;
        public tlqahv(int index, TValue value)
        {
            this.index = index;
            this.value = value;
        }
        public int wmbogv
        {
            get
            {
                return index;
            }
        }
        public TValue wmbogw
        {
            get
            {
                return value;
            }
        }
        public tlqarr<double> wkiinm()
        {
            return new tlqahv<double>(wmbogv, (double)(object)wmbogw);
        }
    }
}
