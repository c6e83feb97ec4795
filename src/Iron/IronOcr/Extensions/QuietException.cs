/*
 * Exception whose StackTrace property returns its message, so code reading StackTrace sees the
 * message text instead of a call stack.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class QuietException : Exception
    {
        /// <summary>
        /// Always throws, so a call to it never returns normally.
        /// </summary>
        public static void Raise(string message)
        {
            throw new QuietException(message);
        }

        public QuietException()
        {
        }

        public QuietException(string message) : base(message)
        {
        }

        public byte[] RawData
        {
            get
            {
                return null;
            }
        }

        public override string StackTrace
        {
            get
            {
                return base.Message;
            }
        }

        public string Detail
        {
            get
            {
                return base.Message;
            }
        }
    }
}
