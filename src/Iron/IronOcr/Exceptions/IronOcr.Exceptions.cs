/*
 * An Exception subclass for installation errors; its three constructors only forward an optional
 * message and inner exception to the base.
 */
using System;


namespace IronOcr.Exceptions
{
    public class IronOcrInstallationException : Exception
    {
        public IronOcrInstallationException()
        {
        }

        public IronOcrInstallationException(string message)
            : base(message)
        {
        }

        public IronOcrInstallationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
