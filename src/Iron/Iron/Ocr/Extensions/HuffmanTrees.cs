/*
 * Pairs the literal/length and distance decoding trees.
 */
namespace Iron.Ocr.Extensions
{
    internal sealed class HuffmanTrees
    {
        internal HuffmanNode Literals;

        internal HuffmanNode Distances;
    }
}
