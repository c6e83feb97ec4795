/*
 * Holds one immutable range record: a kind, a value, a start, a length and an end computed from
 * them.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class RangeEntry
    {
        #region Fields

        private int kind;
        private int value;
        private int start;
        private int length;
        /// <summary>
        /// End is stored, not computed on read, and all setters are private, so it stays equal to
        /// Start plus Length.
        /// </summary>
        private int end;

        #endregion

        #region Properties

        public int Kind
        { get { return kind; } private set { kind = value; } }

        public int Value
        { get { return this.value; } private set { this.value = value; } }

        public int Start
        { get { return start; } private set { start = value; } }

        public int Length
        { get { return length; } private set { length = value; } }

        public int End
        { get { return end; } private set { end = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Arguments are out of order: a is Start, b is Length and c is Value, so a=5, b=3 gives
        /// End 8.
        /// </summary>
        public RangeEntry(int kind, int a, int b, int c)
        {
            Kind = kind;
            Value = c;
            Start = a;
            Length = b;
            End = b + a;
        }

        #endregion
    }
}
