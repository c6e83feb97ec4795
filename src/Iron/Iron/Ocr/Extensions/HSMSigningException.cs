/*
 * An exception for HSM signing failures that carries an integer error code alongside the message
 * and, optionally, the inner exception that caused it.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class HSMSigningException : Exception
    {
        private readonly int _errorCode;

        public int ErrorCode => _errorCode;

        public HSMSigningException(int errorCode, string message) : base(message)
        {
            _errorCode = errorCode;
        }

        public HSMSigningException(int errorCode, string message, Exception innerException) : base(message, innerException)
        {
            _errorCode = errorCode;
        }
    }
}
