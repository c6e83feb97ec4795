/*
 * Flags: All (3) is Objects | Arrays; Auto (4) is a separate bit.
 */
using System;

namespace IronOcr.Extensions
{
    [Flags]
    internal enum TypeNameHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        All = 3,
        Auto = 4,
    }
}
