/*
 * A single shared instance whose ybupah returns only the context node.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class iodhwc : iodhvv
    {
        private iodhwc() { }

        public static readonly iodhwc ymnldm = new();

        /// <inheritdoc/>
        public override IEnumerable<iodhvh> ybupah(iodhvh contextNode, IEnumerable<iodhvh> nodes, iodhvg context)
        {
            // The nodes and context arguments are ignored entirely.
            return new[] { contextNode };
        }
    }
}
