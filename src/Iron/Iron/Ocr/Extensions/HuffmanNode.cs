/*
 * Decoding tree node: leaves hold Symbol; Zero and One follow bits.
 */
namespace Iron.Ocr.Extensions
{
    internal sealed class HuffmanNode
    {
        internal bool IsLeaf;

        internal ushort Symbol;

        internal HuffmanNode Zero;

        internal HuffmanNode One;
    }
}
