using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Used for pass result.
    /// </summary>
    internal sealed class AwaitMessenger
    {
        /// <summary>
        /// Null when no duration is known for the operation.
        /// </summary>
        public TimeSpan? Time { get; set; }
        public bool IsCancelled { get; set; }
    }
}
