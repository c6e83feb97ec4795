/*
 * Non-generic IDictionary that also exposes the dictionary it wraps.
 */
using System.Collections;

namespace IronOcr.Extensions
{
    internal interface IWrappedDictionary : IDictionary, ICollection, IEnumerable
    {
        object UnderlyingDictionary { get; }
    }
}
