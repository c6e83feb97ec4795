/*
 * Wraps an IList from iodctr.oqnsri as a growable collection of iodcxa items, filled through the
 * constructor or ojgyoc, read by index and enumerated with the list's own enumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
    internal sealed class iodcxb : IEnumerable
    {
        private IList suefct = iodctr.oqnsri();

        public iodcxb(params iodcxa[] items)
        {
            ojgyoc(items);
        }

        public void ojgyoc(params iodcxa[] items)
        {
            foreach (iodcxa item in items)
            {
                // Items are appended in argument order; duplicates and nulls are added as given,
                // and a null array throws when foreach reads it.
                suefct.Add(item);
            }
        }

        /// <summary>
        /// IndexerName renames the compiled indexer property to kcefwf; C# callers still use
        /// this[index].
        /// </summary>
        [IndexerName("kcefwf")]
        public iodcxa this[int index]
        {
            get
            {
                iodcxa item;
                item = (iodcxa)suefct[index];
                return item;
            }
        }

        public int kcefwg
        {
            get
            {
                int count;
                count = suefct.Count;
                return count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return suefct.GetEnumerator();
        }
    }
}
