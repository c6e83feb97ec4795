/*
 * Yields, lazily and in input order, each child of each input node that the stored test accepts;
 * the input nodes themselves are never yielded.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class iodhwa : iodhvv
    {
        internal iodhvx ymnldl;

        public iodhwa(iodhvx test) => ymnldl = test;

        /// <inheritdoc/>
        public override IEnumerable<iodhvh> ybupah(iodhvh contextNode, IEnumerable<iodhvh> nodes, iodhvg context)
        {
            foreach (var item in nodes)
            {
                foreach (var child in item)
                {
                    // The test also receives the original context node.
                    if (ymnldl.tsciak(contextNode, child, context))
                        yield return child;
                }
            }
        }
    }
}
