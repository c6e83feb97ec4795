/*
 * Event data that wraps one EnvironmentException. Message reads straight through to it, so a null
 * exception makes Message throw.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class EnvironmentErrorEventArgs : EventArgs
    {
        private readonly EnvironmentException exception;

        public EnvironmentErrorEventArgs(EnvironmentException exception)
        {
            this.exception = exception;
        }

        public string Message => Exception.Message;

        public EnvironmentException Exception => exception;
    }
}
