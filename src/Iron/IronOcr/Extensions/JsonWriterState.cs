/*
 * Writer states numbered Start 0 to Error 9; WriteState numbers similar names differently, so
 * casting between them mismatches names.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum JsonWriterState
    {
        Start = 0,
        Property = 1,
        ObjectStart = 2,
        Object = 3,
        ArrayStart = 4,
        Array = 5,
        ConstructorStart = 6,
        Constructor = 7,
        Closed = 8,
        Error = 9,
    }
}
