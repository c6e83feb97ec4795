/*
 * Holds bpeslb items, in the order they were added, in an untyped list from bpeshs.ycvosm, and
 * exposes them by index, by count and by enumeration.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class bpeslc : System.Collections.IEnumerable
    {
        private System.Collections.IList pbfejr = bpeshs.ycvosm();
        public bpeslc(params bpeslb[] items)
        {
            aedccf(items);
        }
        public void aedccf(params bpeslb[] items)
        {
            for (int index = 0; index < items.Length; index++)
            {
                // Items are appended in array order, with no checks for null or duplicates.
                pbfejr.Add( items[index]);
            }
        }
        [System.Runtime.CompilerServices.IndexerName("rhjpft")]
        public bpeslb this[int index]
        {
            get
            {
                // The cast throws if the list holds anything other than a bpeslb.
                return (bpeslb)pbfejr[index];
            }
        }
        public int rhjpfu
        {
            get
            {
                return pbfejr.Count;
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the underlying list directly, so the items come back untyped.
            return pbfejr.GetEnumerator();
        }
    }
}
