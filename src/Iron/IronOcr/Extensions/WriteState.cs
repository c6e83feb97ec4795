/*
 * Writer states with Error as 0 and Start as 6, unlike JsonWriterState.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum WriteState
    {
        Error = 0,
        Closed = 1,
        Object = 2,
        Array = 3,
        Constructor = 4,
        Property = 5,
        Start = 6,
    }
}
