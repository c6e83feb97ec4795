/*
 * Non-generic IList that also exposes the collection it wraps.
 */
using System.Collections;

namespace IronOcr.Extensions
{
    internal interface IWrappedCollection : IList, ICollection, IEnumerable
    {
        object UnderlyingCollection { get; }
    }
}
