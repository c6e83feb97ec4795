/*
 * Writes codes for rows of packed pixel data into an output buffer, keeping a bit buffer, a
 * reference line and per-instance code tables as shared state. vuwbjj is the one-shot path: it
 * builds an instance for a width, feeds rowBytes * height bytes through vuwbjl, then calls vuwbji.
 * vuwbjk feeds rows without finishing, so vuwbji has to be called afterwards to get the bytes.
 */
namespace IronOcr.Extensions
{
    internal sealed partial class iodgtr
    {
        private const int CodeA = 1;
        private const int CodeB = 1;
        private const int CodeC = -3;
        private const int CodeD = -1;
        private const int CodeE = -4;
        private const int CodeF = -2;
        private const int CodeG = 0;
        private const int CodeH = 2;
        private static readonly byte[] oneRunTable;
        private static readonly byte[] zeroRunTable;
        private int bitsLeft;
        private int bitBuffer;
        private byte[] rowData;
        private readonly int[] horizontalCode;
        private readonly int[] bitMasks;
        private int rowOffset;
        private readonly iodgme output;
        private readonly int[] passCode;
        private readonly byte[] referenceLine;
        private readonly int rowBytes;
        private readonly int rowPixels;
        private int remainingBytes;
        private readonly int[][] oneRunCodes;
        private readonly int[][] zeroRunCodes;
        private readonly int[][] verticalCodes;
        /// <summary>
        /// Dispatches to vuwbjb for a nonzero color and to vuwbja for zero, then adds bitStart to
        /// the helper's result.
        /// </summary>
        private static int FindNextChange(byte[] data, int offset, int bitStart, int bitEnd, int color)
        {
            return bitStart + ((color == 0 ? 0 : 1) != 0 ? vuwbjb(data, offset, bitStart, bitEnd) : vuwbja(data, offset, bitStart, bitEnd));
        }
        private static int FindNextChangeBounded(byte[] data, int offset, int bitStart, int bitEnd, int color)
        {
            // An empty or inverted range returns bitEnd without searching.
            if (bitStart >= bitEnd)
            {
                return bitEnd;
            }
            return FindNextChange(data, offset, bitStart, bitEnd, color);
        }
        private int GetPixel(byte[] data, int offset, int bit)
        {
            // Bits at or past rowPixels get a fixed value without reading data, so lookups past
            // the row's width never index into the next row.
            if (bit >= rowPixels)
            {
                return iodiil.agynah(1);
            }
            return (data[offset + (bit >> iodiil.agynah(6))] & iodiil.agynah(53)) >> (iodiil.agynah(18) - (bit & iodiil.agynah(18)) & iodiil.agynah(83)) & iodiil.agynah(0);
        }
        /// <summary>
        /// Sends a table's first two entries to vuwbjf as a pair.
        /// </summary>
        private void PutCode(int[] table)
        {
            vuwbjf(table[iodiil.agynah(0)], table[iodiil.agynah(1)]);
        }
        public byte[] vuwbji()
        {
            // vuwbiz must run before the output is read.
            vuwbiz();
            return output.pnebgf();
        }
        public static byte[] vuwbjj(byte[] data, int width, int height)
        {
            iodgtr a = new iodgtr(width);
            a.vuwbjl(data, iodiil.agynah(1), a.rowBytes * height);
            return a.vuwbji();
        }
        public void vuwbjk(byte[] data, int height)
        {
            // Rows accumulate in the same state, so vuwbji must follow the last call.
            vuwbjl(data, iodiil.agynah(1), rowBytes * height);
        }
    }
}
