/*
 * Holds fixed settings for the BZip2 code and a helper that builds two-dimensional jagged arrays
 * with every row allocated.
 */
namespace IronOcr.Assets.Extensions
{
    static class BZip2Constants
    {
        public static readonly int BlockSizeMultiple;
        /// <summary>
        /// MinBlockSize and MaxBlockSize bound the block size the output stream constructor
        /// accepts, 1 to 9 inclusive.
        /// </summary>
        public static readonly int MinBlockSize = 1;
        public static readonly int MaxBlockSize = 9;
        public static readonly int MaxAlphaSize;
        public static readonly int MaxCodeLength;
        public static readonly char RunA;
        public static readonly char RunB;
        public static readonly int GroupCount;
        public static readonly int GroupSize;
        public static readonly int IterationCount;
        public static readonly int MaxSelectors;
        public static readonly int OvershootBytes;
        internal static readonly int QuickSortStackSize;

        /// <summary>
        /// Each row gets its own array, so result[r][c] can be used at once. For example, rows 2
        /// and columns 3 give two separate 3-element arrays of default values, and rows 0 gives an
        /// empty outer array.
        /// </summary>
        internal static T[][] CreateJaggedArray<T>(
            int rows,
            int columns
        )
        {
            T[][] result = new T[rows][];
            
            for (int i = 0; i < rows; i++)
            {
                T[] row = new T[columns];
                result[i] = row;
            }
            
            return result;
        }
    }
}
