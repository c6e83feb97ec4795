/*
 * Flags with Ignore as 0, so Ignore means no bit set.
 */
using System;

namespace IronOcr.Extensions
{
    [Flags]
    internal enum MergeNullValueHandling
    {
        Ignore = 0,
        Merge = 1,
    }
}
