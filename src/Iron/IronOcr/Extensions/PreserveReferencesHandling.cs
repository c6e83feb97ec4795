/*
 * Flags: All (3) is Objects | Arrays; None sets no bit.
 */
using System;

namespace IronOcr.Extensions
{
    [Flags]
    internal enum PreserveReferencesHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        All = 3,
    }
}
