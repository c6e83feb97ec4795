/*
 * Holds items keyed by their Name and finds them by name, returning null rather than throwing when
 * nothing matches.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace IronOcr.Assets.Extensions
{
    internal sealed class NamedItemCollection : KeyedCollection<string, tlpywr>, ICollection<tlpywr>, IEnumerable<tlpywr>, System.Collections.IEnumerable
    {
        public tlpywr Find(string name)
        {
            // Runs at most once; Dictionary is null until an item is added, so an empty collection
            // gives null.
            while (!(Dictionary == null))
            {
                if (!Dictionary.TryGetValue(name, out var value))
                {
                    break;
                }
                return value;
            }
            return null;
        }

        protected override string GetKeyForItem(tlpywr item)
        {
            return item.Name;
        }
    }
}
