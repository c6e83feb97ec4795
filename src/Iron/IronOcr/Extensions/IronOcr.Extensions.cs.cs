/*
 * Supplies equality and hashing for ExtensionKey values by delegating equality to
 * ExtensionKey.AreEqual and hashing to each key's ComputeHash, so keys can be used in hashed
 * collections.
 */
namespace IronOcr.Extensions
{
    internal sealed class ExtensionKeyComparer : System.Collections.Generic.IEqualityComparer<IronOcr.Extensions.ExtensionKey>
    {
        public bool Equals(IronOcr.Extensions.ExtensionKey x, IronOcr.Extensions.ExtensionKey y)
        {
            return IronOcr.Extensions.ExtensionKey.AreEqual(x, y);
        }
        public int GetHashCode(IronOcr.Extensions.ExtensionKey obj)
        {
            // A null key gets a fixed hash from HashConstants instead of calling ComputeHash on a
            // null reference.
            if ((obj == null ? 0 : 1) == 0)
            {
                return HashConstants.GetValue(2);
            }
            return obj.ComputeHash();
        }
    }
}
