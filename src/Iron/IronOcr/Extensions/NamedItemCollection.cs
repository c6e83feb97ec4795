/*
 * Stores iodcpg items keyed by their Name, and Find looks an item up by name, returning null
 * instead of throwing when there is no match.
 */
namespace IronOcr.Extensions
{
    internal sealed class NamedItemCollection : System.Collections.ObjectModel.KeyedCollection<string, iodcpg>
    {
        public iodcpg Find(string name)
        {
            // KeyedCollection builds its lookup dictionary lazily, so it can be null while the
            // collection is empty.
            if (this.Dictionary is null)
            {
                return null;
            } 

            if (!this.Dictionary.TryGetValue(name, out var item))
            {
                return null;
            } 

            return item;
        }

        protected override string GetKeyForItem(iodcpg item)
        {
            return item.Name;
        }
    }
}
