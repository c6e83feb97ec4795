using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Custom exception used by the asset helpers.
    /// </summary>
    internal sealed class WrappedException : Exception
    {
        /// <summary>
        /// Builds the exception from a message.
        /// </summary>
        /// <param name="message">The original exception message.</param>
        public WrappedException(string message)
            : base(message)
        { }

        /// <summary>
        /// Builds the exception from a message and an inner exception.
        /// </summary>
        /// <param name="message">The original exception message.</param>
        /// <param name="e">The inner exception to wrap.</param>
        public WrappedException(string message, Exception e)
            : base(message, e)
        { }
    }

    /// <summary>
    /// Exception raised when running an external process fails.
    /// </summary>
    internal sealed class ExtendedException : Exception
    {
        /// <summary>
        /// Builds the exception from a message.
        /// </summary>
        /// <param name="message">The original exception message.</param>
        public ExtendedException(string message)
            : base(message)
        { }

        /// <summary>
        /// Builds the exception from a message and an inner exception.
        /// </summary>
        /// <param name="message">The original exception message.</param>
        /// <param name="e">The inner exception to wrap.</param>
        public ExtendedException(string message, Exception e)
            : base(message, e)
        { }
    }
}
