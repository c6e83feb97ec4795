/*
 * Three output forms for floats; String is 0, the default.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum FloatFormatHandling
    {
        String = 0,
        Symbol = 1,
        DefaultValue = 2,
    }
}
