/*
 * Describes one fixed Huffman tree in DEFLATE terms: its code table, the extra-bit count per
 * symbol, the first symbol that takes extra bits, the symbol count and the longest code length.
 * The static fields name descriptors for the literal/length, distance and bit-length trees.
 */
namespace IronOcr.Extensions
{
    internal sealed class StaticTree
    {
        private const int MaxBits = 15;

        private const int BitLengthCodes = 19;

        private const int DistanceCodes = 30;

        private const int Literals = 256;

        private const int LengthCodes = 29;

        /// <summary>
        /// 286 is the 256 literal bytes, one end-of-block symbol and the 29 length codes.
        /// </summary>
        private const int LiteralCodes = 286;

        /// <summary>
        /// Bit-length tree codes are capped at 7 bits, below the 15-bit limit of the other trees.
        /// </summary>
        internal const int MaxBitLengthBits = 7;

        internal static readonly short[] LiteralTreeCodes;

        internal static readonly short[] DistanceTreeCodes;

        internal static readonly StaticTree BitLengthDescriptor;

        internal static readonly StaticTree DistanceDescriptor;

        internal static readonly StaticTree LiteralDescriptor;

        internal short[] treeCodes;

        internal int[] extraBits;

        internal int extraBase;

        internal int elements;

        internal int maxLength;

        /// <summary>
        /// The arrays are kept by reference, so later changes to them show through this descriptor.
        /// </summary>
        internal StaticTree(short[] treeCodes, int[] extraBits, int extraBase, int elements, int maxLength)
        {
            this.treeCodes = treeCodes;
            this.elements = elements;
            this.extraBits = extraBits;
            this.maxLength = maxLength;
            this.extraBase = extraBase;
        }
    }
}
