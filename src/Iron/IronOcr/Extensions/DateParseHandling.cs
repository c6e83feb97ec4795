/*
 * Three parse modes; None is 0, the value a new field starts with.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum DateParseHandling
    {
        None = 0,
        DateTime = 1,
        DateTimeOffset = 2,
    }
}
