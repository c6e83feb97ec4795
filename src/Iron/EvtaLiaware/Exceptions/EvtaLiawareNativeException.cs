using System;
namespace EvtaLiaware.Exceptions
{
    /// <summary>
    /// An exception that's thrown when a native Iron Software function returns something that we were not expecting.
    /// </summary>
    public class EvtaLiawareNativeException : Exception
    {
        /// <summary>
        /// Standard constructor set; the type adds nothing beyond its name, which lets callers
        /// catch native failures on their own.
        /// </summary>
        public EvtaLiawareNativeException()
        {
        }

        public EvtaLiawareNativeException(string message)
            : base(message)
        {
        }

        public EvtaLiawareNativeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
