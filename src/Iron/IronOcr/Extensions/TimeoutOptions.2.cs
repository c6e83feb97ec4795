/*
 * Holds an optional timeout duration alongside a separate on/off flag.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class TimeoutOptions
    {
        public TimeSpan? Timeout { get; set; }
        public bool Enabled { get; set; }
    }
}
