/*
 * Visitors that keep the child nodes TextSearcherConvert.Equals judges equal to the visited node,
 * or return that node itself. The filtering ones yield lazily, so comparisons run only as results
 * are enumerated.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class ConsVisitor : NodeVisitor
    {
        internal TextSearcherConvert TextSearcherConvert;

        public ConsVisitor(TextSearcherConvert context)
        {
            TextSearcherConvert = context;
        }

        public override IEnumerable<Node> Visit(Node selfNode, IEnumerable<Node> childNodes, bool isDescending)
        {
            // The explicit cast requires every child to be enumerable as nodes, and throws
            // InvalidCastException for any that is not.
            foreach (var child in childNodes)
                foreach (var item in (IEnumerable<Node>)child)
                    if (TextSearcherConvert.Equals(selfNode, item))
                        yield return item;
        }
    }

    internal sealed class FuncVisitor : NodeVisitor
    {
        internal TextSearcherConvert TextSearcherConvert;

        public FuncVisitor(TextSearcherConvert context)
        {
            TextSearcherConvert = context;
        }

        public override IEnumerable<Node> Visit(Node selfNode, IEnumerable<Node> childNodes, bool isDescending)
        {
            foreach (var child in childNodes)
            {
                // A Cons child is flattened one level through Elements(), while any other child is
                // compared as a whole.
                var cons = child as Cons;
                if (cons != null)
                {
                    foreach (var item in cons.Elements())
                        if (TextSearcherConvert.Equals(selfNode, item))
                            yield return item;
                }
                else if (TextSearcherConvert.Equals(selfNode, child))
                    yield return child;
            }
        }
    }

    internal sealed class IdentVisitor : NodeVisitor
    {
        private IdentVisitor()
        {
        }

        /// <summary>
        /// IdentVisitor holds no state, so one shared instance serves every caller, and the private
        /// constructor keeps it the only one.
        /// </summary>
        public static readonly IdentVisitor Instance = new IdentVisitor();

        public override IEnumerable<Node> Visit(Node selfNode, IEnumerable<Node> childNodes, bool isDescending)
        {
            // The children are not looked at, and the visited node comes back alone in a
            // one-element array.
            return new Node[] { selfNode };
        }
    }
}
