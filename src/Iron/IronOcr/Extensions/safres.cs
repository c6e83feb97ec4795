/*
 * Filters a sequence of safrdy nodes with the safreo stored at construction, testing each node
 * against root. A safrdp item is not tested itself; each node from its cbxtmy() is tested instead,
 * and other items are tested directly.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class safres : safrem
    {
        /// <summary>
        /// Its mpyirb(root, node) result decides which nodes are yielded.
        /// </summary>
        internal safreo atrali;
        public safres(safreo filter)
        {
            atrali = filter;
        }

        public override System.Collections.Generic.IEnumerable<safrdy> vkomuu(safrdy root, System.Collections.Generic.IEnumerable<safrdy> current, bool strict)
        {
            foreach (safrdy item in current)
            {
                // Container items are expanded, so this branch never yields the container itself.
                safrdp container = item as safrdp;
                if (container != null)
                {
                    foreach (safrdy descendant in container.cbxtmy())
                    {
                        if (atrali.mpyirb(root, descendant))
                        {
                            yield return descendant;
                        }
                    }
                }
                else if (atrali.mpyirb(root, item))
                {
                    yield return item;
                }
            }
        }
    }
}
