/*
 * Two numeric parse targets; Double is 0, so unset fields mean Double.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum FloatParseHandling
    {
        Double = 0,
        Decimal = 1,
    }
}
