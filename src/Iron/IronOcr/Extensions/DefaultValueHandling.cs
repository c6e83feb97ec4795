/*
 * Flags: IgnoreAndPopulate (3) equals Ignore | Populate, while Include (0) sets no bit.
 */
using System;

namespace IronOcr.Extensions
{
    [Flags]
    internal enum DefaultValueHandling
    {
        Include = 0,
        Ignore = 1,
        Populate = 2,
        IgnoreAndPopulate = 3,
    }
}
