/*
 * Covariant sequence of iodhvh subtypes, indexable by any object key.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal interface IJEnumerable<out T> : IEnumerable<T>
        where T : iodhvh
    {
        IJEnumerable<iodhvh> this[object key] { get; }
    }
}
