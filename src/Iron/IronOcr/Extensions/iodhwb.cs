/*
 * Filters nodes through the stored test, expanding any iodhux node into its cgyluc items; results
 * stream lazily in input order.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class iodhwb : iodhvv
    {
        internal iodhvx ymnldl;

        public iodhwb(iodhvx test) => ymnldl = test;

        /// <inheritdoc/>
        public override IEnumerable<iodhvh> ybupah(iodhvh contextNode, IEnumerable<iodhvh> nodes, iodhvg context)
        {
            foreach (var item in nodes)
            {
                // An iodhux node is replaced by its cgyluc items and is never yielded itself, even
                // if it would pass the test.
                if (item is iodhux container)
                {
                    foreach (var child in container.cgyluc())
                    {
                        if (ymnldl.tsciak(contextNode, child, context))
                            yield return child;
                    }
                }
                else if (ymnldl.tsciak(contextNode, item, context))
                    yield return item;
            }
        }
    }
}
